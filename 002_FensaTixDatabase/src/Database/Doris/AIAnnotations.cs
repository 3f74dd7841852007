/*
 * Plain data holder for one annotation record with no logic; every field is a string except
 * Confidence, a nullable integer.
 */
namespace Database.Doris
{
    public class AIAnnotations 
    {
        public string ID { get; set; }
        public string AIImageId { get; set; }
        public string DetectionType { get; set; }
        public string LastUpdateTime { get; set; }
        public string Label { get; set; }
        public int? Confidence { get; set; }
        public string Metadata { get; set; }
        public string Source { get; set; }
    }
}
