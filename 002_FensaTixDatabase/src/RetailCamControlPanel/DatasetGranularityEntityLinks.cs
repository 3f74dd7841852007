/*
 * Link between a dataset and a granularity entity by id, with an IsDefault flag.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DatasetGranularityEntityLinks {
        public long Id {get;set;}
        public long DatasetId {get;set;}
        public long GranularityEntityId {get;set;}
        public bool IsDefault {get;set;}
    }
}
