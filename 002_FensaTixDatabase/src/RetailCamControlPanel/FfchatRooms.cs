/*
 * A chat room's id and name, with its creation time held as a long.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfchatRooms
    {
        public long FfchatRoomId { get; set; }
        public string RoomName { get; set; }
        public long CreatedTime { get; set; }
    }
}
