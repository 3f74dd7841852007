/*
 * Stores a control name with a text value, one pair per row.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class UpdateControls
    {
        public long Id { get; set; }
        public string Control { get; set; }
        public string Value { get; set; }
    }
}
