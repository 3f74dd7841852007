/*
 * Message models for several delivery channels, plus the chat server's login and token reply
 * shapes. SendMessageRequest pairs a MessageGateway value with an untyped MessageObject. The
 * Firebase, RocketChat, Telegram, SMS and control panel message types derive from MessageVM, so
 * each carries MessageContent. The Rocket login classes mirror a nested reply with lowercase
 * names, and most child objects are created up front. Payload classes address recipients by id and
 * group lists. MethodResponseVM reports an outcome as a bool with message and data strings.
 */
using FensaTix.FFCEnum;
using System;
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    /// <summary>
    /// MessageGateway picks the channel. MessageObject is typed object, so the reader must cast it
    /// to the expected MessageVM subtype before use.
    /// </summary>
    public class SendMessageRequest
    {
        public MessageGateway MessageType { get; set; }
        public Object MessageObject { get; set; }
    }

    public class MessageVM
    {
        public string MessageContent { get; set; }
    }

    /// <summary>
    /// The inherited MessageContent is the body. This class adds the target device, topic, title,
    /// image and the FCM server key and sender id that go with each message.
    /// </summary>
    public class FirebaseNotificationMessageVM : MessageVM
    {
        public string DeviceId { get; set; }
        public int NotificationType { get; set; }
        public string UserId { get; set; }
        public string FCMServerKey { get; set; }
        public string FCMSenderId { get; set; }
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        public string TopicId { get; set; }
    }

    /// <summary>
    /// Standalone, not a MessageVM. It addresses many recipients through id and group lists
    /// together with a FirebaseNotificationTargetType, and it holds its own MessageContent and
    /// MobileAppId.
    /// </summary>
    public class FirebaseNotificationPayload
    {
        public List<long> RecipientIds { get; set; }
        public List<long> RecipientGroups { get; set; }
        public FirebaseNotificationTargetType TargetType { get; set; }
        public string FCMServerKey { get; set; }
        public string FCMSenderId { get; set; }
        public string UserId { get; set; }
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        public string TopicId { get; set; }
        public string MessageContent { get; set; }
        public string MobileAppId { get; set; }
    }

    /// <summary>
    /// Carries its own MessageToBeSend beside the inherited MessageContent, so the two text fields
    /// can differ. RoomId is a string here.
    /// </summary>
    public class RocketChatMessageVM: MessageVM
    {
        public string RoomId { get; set; }
        public string MessageToBeSend { get; set; }
    }

    /// <summary>
    /// Follows the same pattern as RocketChatMessageVM: Message sits beside the inherited
    /// MessageContent, and the chat is named by a string id.
    /// </summary>
    public class TelegramMessageVM : MessageVM
    {
        public string TelegramChatID { get; set; }
        public string Message { get; set; }
    }

    public class RocketAdminInfo
    {
        public string user = "chat-admin@example.com";
        public string password = "<ROCKETCHAT_ADMIN_PASSWORD>";
    }

    /// <summary>
    /// Top of the login reply tree. data, and data.me below it, start as new objects, so reading
    /// data.me.username on a freshly built instance does not throw.
    /// </summary>
    public class RocketLoginDetails
    {
        public string status { get; set; }
        public RocketLoginData data { get; set; } = new RocketLoginData();
    }

    public class RocketLoginData
    {
        public string userId { get; set; }
        public string authToken { get; set; }
        public RocketLoginDataMe me { get; set; } = new RocketLoginDataMe();
    }

    public class RocketUserEmails
    {
        public string address { get; set; }
        public bool verified { get; set; }
    }

    /// <summary>
    /// The lowercase and underscore names are the keys a name-matching serializer binds to.
    /// Renaming them would stop those fields from filling.
    /// </summary>
    public class RocketLoginDataMe
    {
        public string _id { get; set; }
        public string username { get; set; }
        public string status { get; set; }
        public RocketLoginDataMeService services { get; set; } = new RocketLoginDataMeService();
        /// <summary>
        /// emails starts as an empty list, while roles has no initialiser and stays null until set.
        /// </summary>
        public List<RocketUserEmails> emails { get; set; } = new List<RocketUserEmails>();
        public bool active { get; set; }
        public string _updatedAt { get; set; }
        public List<string> roles { get; set; }
        public string name { get; set; }
        public string statusText { get; set; }
        public bool requirePasswordChange { get; set; }
        public string statusConnection { get; set; }
        public string avatarETag { get; set; }
        public string avatarOrigin { get; set; }
        public long utcOffset { get; set; }
        public string email { get; set; }
        public RocketLoginDataMeSettings settings { get; set; } = new RocketLoginDataMeSettings();
        public string avatarUrl { get; set; }
    }

    public class RocketLoginDataMeService
    {
        public RocketLoginDataMeServicePassword password { get; set; } = new RocketLoginDataMeServicePassword();
        public RocketLoginDataMeServiceEmail2fa email2fa { get; set; } = new RocketLoginDataMeServiceEmail2fa();
    }

    public class RocketLoginDataMeServicePassword
    {
        public string bcypt { get; set; }
    }

    public class RocketLoginDataMeServiceEmail2fa
    {
        public bool enabled { get; set; }
    }

    public class RocketLoginDataMeSettings
    {
        public RocketLoginDataMeSettingsPreferences preferences { get; set; } = new RocketLoginDataMeSettingsPreferences();
    }

    /// <summary>
    /// Reuses RocketLoginData for its data, so a token reply has the same userId, authToken and me
    /// tree as a login reply. Success is reported as a bool instead of a status string.
    /// </summary>
    public class RocketUserCreateTokenResponse
    {
        public bool success { get; set; }
        public RocketLoginData data { get; set; } = new RocketLoginData();
    }

    /// <summary>
    /// Minimal send body: the target room id and the text.
    /// </summary>
    public class RocketChatMessagePayloadViewModel
    {
        public string roomId { get; set; }
        public string text { get; set; }
    }

    /// <summary>
    /// Fields for a ticket reply notice. replyDate is a string, so its format is set by whoever
    /// fills it.
    /// </summary>
    public class RocketChatMessageContentPayloadViewModel
    {
        public string ticketNumber { get; set; }
        public string ticketlink { get; set; }
        public string replyName { get; set; }
        public string replyDate { get; set; }
        public string replyDetail { get; set; }
        public long companyId { get; set; }
    }

    public class SmsVM : MessageVM
    {
        public string PhoneNumber { get; set; }
    }

    /// <summary>
    /// UserId is a long here, while FirebaseNotificationMessageVM.UserId is a string, so moving a
    /// value between them needs conversion.
    /// </summary>
    public class ControlPanelNotificationMessageVM : MessageVM
    {
        public long UserId { get; set; }
        public int NotificationType { get; set; }
    }

    /// <summary>
    /// Every member is nullable or a reference, so an unset template id or notification type stays
    /// null rather than taking a default.
    /// </summary>
    public class ControlPanelNotificationPayload
    {
        public Guid? MessageTemplateId { get; set; }
        public List<long> RecipientIds { get; set; }
        public List<long> RecipientGroups { get; set; }
        public FensaTix.FFCEnum.NotificationType? NotificationType { get; set; }
        public string MessageContent { get; set; }
    }

    public class ControlPanelNotificationTemplatePayload
    {
        public string MessageContent { get; set; }
    }

    /// <summary>
    /// StatusCode is a bool, not a number: true or false carries the outcome, Message holds the
    /// text and Data holds any result as a string.
    /// </summary>
    public class MethodResponseVM
    {
        public bool StatusCode { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
    }

    /// <summary>
    /// Both date-times are nullable, so ReadDateTime can stay null while no read time is recorded.
    /// </summary>
    public class NotificationVM
    {
        public string Id { get; set; }
        public string MessageContent { get; set; }
        public DateTime? NotificationDateTime { get; set; }
        public int NotificationType { get; set; }
        public long UserId { get; set; }
        public DateTime? ReadDateTime { get; set; }
    }
}
