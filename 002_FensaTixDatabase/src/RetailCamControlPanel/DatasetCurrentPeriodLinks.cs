/*
 * Link between a dataset and a current period by id, with an IsDefault flag.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DatasetCurrentPeriodLinks {
        public long Id {get;set;}
        public long DatasetId {get;set;}
        public long CurrentPeriodId {get;set;}
        public bool IsDefault {get;set;}
    }
}
