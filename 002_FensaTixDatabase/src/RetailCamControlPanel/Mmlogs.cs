/*
 * Captures one session record: branch, company and version identity, customer contact and birth
 * details, communication preferences, score and rank. It also notes which actions took place.
 * Nothing here validates the fields or links them to one another.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Mmlogs
    {
        public long Id { get; set; }
        public Guid UserId { get; set; }
        public int BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public int MmversionId { get; set; }
        public string MmversionType { get; set; }
        public string MmversionName { get; set; }
        public bool TakePhoto { get; set; }
        public string EmailAddress { get; set; }
        public string CustomerName { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// The birth date is split into three ints. A part that was never set reads 0, which is not
        /// a valid month or day, so new DateTime(YearOfBirth, MonthOfBirth, DayOfBirth) throws on
        /// such a row.
        /// </summary>
        public int YearOfBirth { get; set; }
        public int MonthOfBirth { get; set; }
        public int DayOfBirth { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string PreferredCommunicationFrequency { get; set; }
        public string PreferredCommunicationTypes { get; set; }
        public string PreferredCommunicationLanguage { get; set; }
        public string DataSource { get; set; }
        public string Other { get; set; }
        public int Score { get; set; }
        public int Rank { get; set; }
        /// <summary>
        /// Each PostTo flag sits beside an id and a username property for that channel. Setting the
        /// flag to false does not clear them.
        /// </summary>
        public bool PostToFacebook { get; set; }
        public string FacebookId { get; set; }
        public bool PostToTwitter { get; set; }
        public string TwitterId { get; set; }
        public bool PrintVoucher { get; set; }
        public string ItemBrowse { get; set; }
        public string KinectInterpretation { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public bool SendEmail { get; set; }
        public string FacebookUsername { get; set; }
        public string TwitterUsername { get; set; }
        /// <summary>
        /// PhotoFiles is a single string, so several files have to be packed into it in a format
        /// the type leaves open.
        /// </summary>
        public string PhotoFiles { get; set; }
        public bool Disclaimer { get; set; }
        public string CustomerIdentifier { get; set; }
    }
}
