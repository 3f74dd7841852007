/*
 * Pairs a long Id with a category Name string, nothing else.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class FirstLineDiagnosticCategory
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
