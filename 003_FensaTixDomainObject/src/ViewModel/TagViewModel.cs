/*
 * Tag display models. TagTemplateVM gives size and colour. TagVM addresses one tag by company and
 * device serial, with usage and template ids, and carries a room booking image payload and a
 * bitmap string. The room booking classes hold status, time range, booker and QR text.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class TagTemplateVM
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public string Color { get; set; }
    }
    public class TagVM
    {
        public string CompanySerial { get; set; }
        public string FfcSerial { get; set; }
        public string UsageId { get; set; }
        public string TemplateId { get; set; }
        public RoomBookingImagePayload RoomBookingImagePayload { get; set; }
        public string BitmapPayload { get; set; }
    }
    public class RoomBookingDetails
    {
        public string Status { get; set; }
        /// <summary>
        /// Both ends of the booking share one string, so its layout is set by the writer.
        /// </summary>
        public string StartEndTime { get; set; }
        public string BookedBy { get; set; }
    }
    public class RoomBookingImagePayload
    {
        public RoomBookingDetails BookingDetails { get; set; }
        public string QrDetails { get; set; }
    }
}
