/*
 * One chat message linking user and room ids to its text and a long Time value; no navigation
 * references are declared.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfchatMessages
    {
        public long FfchatMessageId { get; set; }
        public long FfchatUserId { get; set; }
        public long FfchatRoomId { get; set; }
        public string Message { get; set; }
        public long Time { get; set; }
    }
}
