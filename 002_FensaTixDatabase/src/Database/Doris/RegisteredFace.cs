/*
 * Plain data holder for one registered face record; the embedding and timestamps are strings, and
 * IsFavourite is a nullable integer.
 */
namespace Database.Doris
{
    public class RegisteredFace 
    {
        public string ID { get; set; }
        public string CreatedDateTime { get; set; }
        public string AIImageId { get; set; }
        public string FaceGuid { get; set; }
        public string FaceEmbedding { get; set; }
        public int? IsFavourite { get; set; }
        public string NearestNeighbourId { get; set; }
    }
}
