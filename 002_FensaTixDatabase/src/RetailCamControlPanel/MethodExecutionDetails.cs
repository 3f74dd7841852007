/*
 * Records a time-taken figure and an execution count, both long, for each controller and method
 * name.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MethodExecutionDetails
    {
        public long Id { get; set; }
        public string ControllerName { get; set; }
        public string MethodName { get; set; }
        public long TimeTaken { get; set; }
        public long ExecutedCount { get; set; }
    }
}
