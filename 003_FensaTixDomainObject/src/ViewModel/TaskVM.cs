/*
 * One task tied to an area and a metric code. Attributes is typed dynamic, so member access on it
 * is resolved only at run time and a missing member fails then.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class TaskVM
    {
        public string TaskId { get; set; }
        public string AreaId { get; set; }
        public string AreaMetricCode { get; set; }
        public dynamic Attributes { get; set; }
    }
}
