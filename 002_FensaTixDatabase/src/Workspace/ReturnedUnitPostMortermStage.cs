/*
 * Pairs a long Id with a stage Name string, nothing else.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class ReturnedUnitPostMortermStage
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
