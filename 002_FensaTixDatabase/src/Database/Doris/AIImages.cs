/*
 * Plain data holder for one image record with no behavior; the numeric ids and EpochTime are
 * nullable longs, while the times, image and GUID fields are strings.
 */
namespace Database.Doris
{
    public class AIImages 
    {
        public string ID { get; set; }
        public long? BranchId { get; set; }
        public long? CompanyId { get; set; }
        public string Serial { get; set; }
        public long? RoiID { get; set; }
        public long? PeopleID { get; set; }
        public string LocalTime { get; set; }
        public long? EpochTime { get; set; }
        public string Image { get; set; }
        public string ServerGUID { get; set; }
        public string DataUuid { get; set; }
    }
}
