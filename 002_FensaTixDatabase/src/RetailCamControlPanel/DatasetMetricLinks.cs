/*
 * Link between a dataset and a metric by id, with an IsDefault flag.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DatasetMetricLinks {
        public long Id {get;set;}
        public long DatasetId {get;set;}
        public long MetricId {get;set;}
        public bool IsDefault {get;set;}
    }
}
