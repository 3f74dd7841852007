/*
 * Holds one branch's configuration as plain settable properties with no behavior. It covers
 * identity and company link, email and album texts, social posting flags, branding assets and four
 * promotional slots. It also keeps a version, status and last-update record for each kind of
 * downloadable content. Unassigned strings read null, numbers 0, bools false and UpdatedDate
 * DateTime.MinValue.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Mmbranches
    {
        /// <summary>
        /// Id is a long and BranchId is a separate int, so the row identity and the branch number
        /// are two values that need not match.
        /// </summary>
        public long Id { get; set; }
        public string CompanyCode { get; set; }
        public int BranchId { get; set; }
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string EmailTitle { get; set; }
        public string EmailDescription { get; set; }
        public string EmailLocation { get; set; }
        public bool Status { get; set; }
        public string EmailFbAlbumName { get; set; }
        public string EmailFbAlbumDescription { get; set; }
        public string EmailFbAlbumLocation { get; set; }
        public string BranchEmail { get; set; }
        public string EmailImageFolderName { get; set; }
        public string EmailHtmltemplateFolderName { get; set; }
        public string EmailHtmltemplateName { get; set; }
        /// <summary>
        /// UpdatedDate is non-nullable, so an object that was never given one reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime UpdatedDate { get; set; }
        public string BranchWebsite { get; set; }
        /// <summary>
        /// There is one bool per social channel and the flags are independent, so any combination
        /// can be set, including none.
        /// </summary>
        public bool IsFacebook { get; set; }
        public bool IsTwitter { get; set; }
        public bool IsPinterest { get; set; }
        public bool IsWeiBo { get; set; }
        public string MmlogFileName { get; set; }
        public int SocialMediaVersion { get; set; }
        public string TwitterDescription { get; set; }
        public string MagicMirrorVersion { get; set; }
        public string MagicMirrorConfigFile { get; set; }
        public string Logo { get; set; }
        public string Watermark { get; set; }
        /// <summary>
        /// Promotional content is stored as four numbered text, image and url triples rather than a
        /// collection, so a fifth slot needs three new properties.
        /// </summary>
        public string PromotionalText1 { get; set; }
        public string PromotionalImage1 { get; set; }
        public string PromotionalUrl1 { get; set; }
        public string PromotionalText2 { get; set; }
        public string PromotionalImage2 { get; set; }
        public string PromotionalUrl2 { get; set; }
        public string PromotionalText3 { get; set; }
        public string PromotionalImage3 { get; set; }
        public string PromotionalUrl3 { get; set; }
        public string PromotionalText4 { get; set; }
        public string PromotionalImage4 { get; set; }
        public string PromotionalUrl4 { get; set; }
        /// <summary>
        /// Email and social media customization each carry a version, a status and a long
        /// last-update value, but no location field, unlike the six content kinds below.
        /// </summary>
        public string EmailCustomizationVersion { get; set; }
        public string EmailCustomizationStatus { get; set; }
        public long EmailCustomizationLastUpdate { get; set; }
        public string SocialMediaCustomizationVersion { get; set; }
        public string SocialMediaCustomizationStatus { get; set; }
        public long SocialMediaCustomizationLastUpdate { get; set; }
        /// <summary>
        /// Photo frame CSV, photo frame image, video, product CSV, product image and voucher each
        /// use the same four fields: a string version, a string status, a long last update and a
        /// long location.
        /// </summary>
        public string PhotoFrameCsvversion { get; set; }
        public string PhotoFrameCsvstatus { get; set; }
        public long PhotoFrameCsvlastUpdate { get; set; }
        public long PhotoFrameCsvlocation { get; set; }
        public string PhotoFrameImageVersion { get; set; }
        public string PhotoFrameImageStatus { get; set; }
        public long PhotoFrameImageLastUpdate { get; set; }
        public long PhotoFrameImageLocation { get; set; }
        public string VideoVersion { get; set; }
        public string VideoStatus { get; set; }
        public long VideoLastUpdate { get; set; }
        public long VideoLocation { get; set; }
        public string ProductCsvversion { get; set; }
        public string ProductCsvstatus { get; set; }
        public long ProductCsvlastUpdate { get; set; }
        public long ProductCsvlocation { get; set; }
        public string ProductImageVersion { get; set; }
        public string ProductImageStatus { get; set; }
        public long ProductImageLastUpdate { get; set; }
        public long ProductImageLocation { get; set; }
        public string VoucherVersion { get; set; }
        public string VoucherStatus { get; set; }
        public long VoucherLastUpdate { get; set; }
        public long VoucherLocation { get; set; }
        public string SoftwareName { get; set; }
        public string MagicMirrorVersionStatus { get; set; }
    }
}
