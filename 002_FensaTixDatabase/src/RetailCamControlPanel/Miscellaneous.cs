/*
 * A plain pair of key and value strings with a long Id.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Miscellaneous
    {
        public long Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
