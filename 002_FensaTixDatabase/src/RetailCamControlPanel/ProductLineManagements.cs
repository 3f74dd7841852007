/*
 * Records a company's feature request, with a subject, a message, an image, a status, a version
 * and a reply comment.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class ProductLineManagements
    {
        public long Id { get; set; }
        public string FeatureRequestSubject { get; set; }
        public string FeatureRequestMessage { get; set; }
        public string FeatureRequestImage { get; set; }
        public string FensaTixComment { get; set; }
        public string RequestStatus { get; set; }
        public string FeatureRequestVersion { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Held as text, so sorting and comparing it goes by characters, not by time.
        /// </summary>
        public string CreatedDate { get; set; }
    }
}
