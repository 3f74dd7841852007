/*
 * Follows one returned unit, linked by ReturnLogId, through stage, assignee, fault confirmation,
 * first- and second-line diagnostic categories with comments, and later analysis.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class ReturnUnitWorkspace
    {
        public long Id { get; set; }
        public long ReturnLogId { get; set; }
        public long Stage { get; set; }
        public long Assignee { get; set; }
        public bool? IsFaultConfirmed { get; set; }
        /// <summary>
        /// A long, the same type as FirstLineDiagnosticCategory.Id; required, so an unset value
        /// reads as 0.
        /// </summary>
        public long FirstLineDiagnosticsCategory { get; set; }
        public string FirstLineDiagnosticsComment { get; set; }
        public long SecondLineDiagnosticsCategory { get; set; }
        public string SecondLineComment { get; set; }
        public long PostMortermAnalysis { get; set; }
        public long CanItBeFixedRemotely { get; set; }
    }
}
