/*
 * Table size snapshot with reserved, used and diff doubles under an int Id. The date is kept as a
 * string.
 */
namespace FensaTix.Database.RetailCamControlPanel {
    public class DatabaseUsages {
        public int Id {get;set;}
        public string TableName {get;set;}
        public double Reserved {get;set;}
        public double Used {get;set;}
        public double Diff {get;set;}
        public string DateString {get;set;}
    }
}
