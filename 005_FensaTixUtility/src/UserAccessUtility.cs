/*
 * Decrypts a hex-encoded access token and returns the user ID it holds.
 */
using FensaTix.Utility.ViewModel;

namespace FensaTix.Utility
{
    public class UserAccessUtility
    {
        public static long GetUserId(string aToken)
        {
            AccessToken tk = TORTELIOUtility.DecryptHexAccessToken("", aToken, "");
            return tk.UserID;
        }
    }
}
