/*
 * Stores a setting as a name and a text value; callers must parse the value themselves.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class SystemSettings
    {
        public long Id { get; set; }
        public string SettingName { get; set; }
        public string SettingValue { get; set; }
    }
}
