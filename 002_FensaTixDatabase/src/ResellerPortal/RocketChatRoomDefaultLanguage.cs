/*
 * Pairs an email address with a selected language string, keyed by an integer id.
 */
namespace FensaTix.Database.ResellerPortal
{
    public class RocketChatRoomDefaultLanguage
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string LanguageSelected { get; set; }
    }
}
