using System;

namespace FensaTix.Database.SupportPortal;

/// <summary>
/// Generic key and value pairs, keyed by a row Guid.
/// </summary>
public class Miscellaneous
{
    public Guid RowId { get; set; }

    public string Key { get; set; }

    public string Value { get; set; }
}
