/*
 * Pairs a room id with a user id and a long join time; nothing here prevents duplicate pairs.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfchatRoomMembers
    {
        public long FfchatRoomMemberId { get; set; }
        public long FfchatRoomId { get; set; }
        public long FfchatUserId { get; set; }
        public long JoinTime { get; set; }
    }
}
