/*
 * Link between a dataset and a comparison period by id, with an IsDefault flag.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DatasetComparisonPeriodLinks {
        public long Id {get;set;}
        public long DatasetId {get;set;}
        public long ComparisonPeriodId {get;set;}
        public bool IsDefault {get;set;}
    }
}
