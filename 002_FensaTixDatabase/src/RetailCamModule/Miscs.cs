/*
 * Holds one setting as a name and value string pair, told apart by a Guid RowId.
 */
using System;

namespace FensaTix.Database.RetailCamModule
{
    public class Miscs
    {
        public Guid RowId { get; set; }
        public string SettingName { get; set; }
        public string SettingValue { get; set; }
    }
}
