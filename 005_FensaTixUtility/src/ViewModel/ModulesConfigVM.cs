using System.Collections.Generic;
// DatabaseConnectionVM is 002's DBConnectionVM (the item type of Config.json's DatabaseConnectionString) under another name.
using DatabaseConnectionVM = FensaTix.Database.ViewModel.DBConnectionVM;

namespace FensaTix.Utility.ViewModel
{
    /// <summary>
    /// Holds one entry per database connection alongside the camera module address, so several
    /// databases can be configured at once.
    /// </summary>
    public class ModulesConfigVM
    {
        public List<DatabaseConnectionVM> DatabaseConnectionString { get; set; }
        public string RetailCamModuleURL { get; set; }
    }
}
