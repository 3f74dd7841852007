/*
 * Link between a dataset and a time resolution by id, with an IsDefault flag.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DatasetTimeResolutionLinks {
        public long Id {get;set;}
        public long DatasetId {get;set;}
        public long TimeResolutionId {get;set;}
        public bool IsDefault {get;set;}
    }
}
