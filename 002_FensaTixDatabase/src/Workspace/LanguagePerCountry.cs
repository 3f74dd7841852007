/*
 * Maps one country, by code and name, to a language code string; each instance holds one such
 * pair.
 */
#nullable disable

namespace FensaTix.Database.Workspace
{
    public partial class LanguagePerCountry
    {
        public long Id { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string LanguageCode { get; set; }
    }
}
