namespace FensaTix.DomainObject.ViewModel
{
    /// <summary>
    /// The preferences part of RocketLoginDataMeSettings. No member is read or set here.
    /// </summary>
    public class RocketLoginDataMeSettingsPreferences
    {
    }
}
