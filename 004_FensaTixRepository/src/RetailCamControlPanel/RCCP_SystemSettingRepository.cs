/*
 * Reads SystemSettings rows through one RetailCamControlPanelContext created per repository
 * instance and shared by both methods.
 */
#region Using
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FensaTix.Database.RetailCamControlPanel;
#endregion
namespace FensaTix.Repository.RetailCamControlPanel
{
    public class RCCP_SystemSettingRepository
    {
        #region Configurations
        private readonly RetailCamControlPanelContext db;
        public RCCP_SystemSettingRepository()
        {
            this.db = new RetailCamControlPanelContext();
        }
        #endregion
        #region General Methods
        public List<FensaTix.Database.RetailCamControlPanel.SystemSettings> GetAll()
        {
            var results = db.SystemSettings.ToList();

            return results;
        }
        public string GetSettingValue(string settingName)
        {
            // Only SettingValue is selected. When no row has the name the result is null, and if
            // several share it, whichever the database returns first is used.
            var result = this.db.SystemSettings.Where(w => w.SettingName == settingName).Select(s => s.SettingValue).FirstOrDefault();

            return result;
        }
        #endregion
    }
}
