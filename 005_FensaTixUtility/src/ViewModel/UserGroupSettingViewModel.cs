/*
 * Data shapes for user-group permissions: each UserGroupSettingViewModel holds create, read,
 * update and delete flags for one user action id within one configuration user group.
 * UserActionListVM wraps a list of these with an IsMeta flag, and PrerequisiteDetailsVM nests that
 * wrapper beside host addresses and several token strings. None of these types carry logic.
 */
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class UserGroupSettingViewModel
    {
        public long Id { get; set; }
        public long ConfigurationUserGroupId { get; set; }
        public int UserActionId { get; set; }
        public bool CreateAccess { get; set; }
        public bool ReadAccess { get; set; }
        public bool UpdateAccess { get; set; }
        public bool DeleteAccess { get; set; }

    }
    public class UserActionListVM
    {
        public bool IsMeta { get; set; }
        public List<UserGroupSettingViewModel> UserActionList { get; set; }
    }
    public class PrerequisiteDetailsVM
    {
        public object PulsarServer { get; set; }
        public string DataManagerApiHost { get; set; }
        public UserActionListVM UserActionList { get; set; }
        public string AccessToken { get; set; }
        public string AToken { get; set; }
        public string DataManagerApiJwtToken { get; set; }
        public string TurniloAToken { get; set; }
        public string TurniloHostAddress { get; set; }
    }
}
