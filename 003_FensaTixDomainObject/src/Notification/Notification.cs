/*
 * Represents a user notification and handles saving it and sending push messages. Each instance
 * creates its own NotificationRepository in the constructor. Create validates the fields and then
 * inserts a record. MarkAsRead checks the Id against stored records and stamps the stored copy.
 * The two Firebase methods use only their arguments and pass them to FCMUtility.
 */
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.DomainObject.Notification
{
    public class Notification
    {
        public string Id { get; set; }
        public string MessageContent { get; set; }
        public DateTime NotificationDateTime { get; set; }
        public int NotificationType { get; set; }
        public long UserId { get; set; }
        public DateTime? ReadDateTime { get; set; }

        private NotificationRepository NotificationRepository { get; set; }

        /// <summary>
        /// Copies the view model's fields; when the notification time is missing, the current UTC
        /// time is used instead.
        /// </summary>
        public Notification(NotificationVM notificationVM)
        {
            this.Id = notificationVM.Id;
            this.MessageContent = notificationVM.MessageContent;
            this.NotificationDateTime = (notificationVM.NotificationDateTime.IsNullOrEmpty() ?
                                        DateTime.UtcNow : notificationVM.NotificationDateTime).Value;
            this.NotificationType = notificationVM.NotificationType;
            this.ReadDateTime = notificationVM.ReadDateTime;
            this.UserId = notificationVM.UserId;
            this.NotificationRepository = new NotificationRepository();
        }

        /// <summary>
        /// SaveNotification never writes the Id, so Create skips the Id check; ValidateId runs only
        /// from MarkAsRead.
        /// </summary>
        private void ValidateProperties()
        {
            ValidateMessageContent();
            ValidateNotificationType();
            ValidateUserId();
        }

        /// <summary>
        /// Rejects an Id that is empty, not a GUID, the all-zero GUID, or not found in the
        /// repository.
        /// </summary>
        private void ValidateId()
        {
            if (string.IsNullOrEmpty(this.Id))
                throw new IxviTo.EmptyValueException("Notification Id");

            Guid notiId;
            if (!Guid.TryParse(Id, out notiId))
                throw new IxviTo.InvalidTypeException("Notification Id", Id);

            if (notiId == Guid.Empty)
                throw new IxviTo.InvalidTypeException("Notification Id", Id);

            var notification = this.NotificationRepository.GetOne(notiId);

            if (notification == null)
                throw new IxviTo.InvalidTypeException("Notification Id", Id);
        }

        private void ValidateMessageContent()
        {
            if (this.MessageContent.IsNullOrEmpty())
                throw new IxviTo.EmptyValueException("Notification Message");
        }

        /// <summary>
        /// When no enum member equals the stored code, FirstOrDefault returns the enum default,
        /// (NotificationType)0, which is the rejection value. So a code of 0 fails, and an
        /// undefined code also fails: 99 with no member 99 yields 0 and throws.
        /// </summary>
        private void ValidateNotificationType()
        {
            var notificationTypes = ((FFCEnum.NotificationType[])System.Enum.GetValues(typeof(FFCEnum.NotificationType))).ToList();
            if ((from notificationType in notificationTypes
                 where (int)notificationType == this.NotificationType
                 select notificationType).FirstOrDefault() == (FFCEnum.NotificationType)0) throw new IxviTo
                         .InvalidTypeException
                         ("Notification Type",
                         this.NotificationType.ToString());
        }

        /// <summary>
        /// Zero and negative ids throw; any positive value passes without a lookup.
        /// </summary>
        private void ValidateUserId()
        {
            if (!(this.UserId > 0))
                throw new IxviTo.InvalidTypeException("UserId",
                    this.UserId.ToString());
        }

        /// <summary>
        /// Only message, time, type and user are written to the new record; Id and ReadDateTime are
        /// left out.
        /// </summary>
        private void SaveNotification()
        {
            var notiObj = new Database.RetailCamControlPanel.Notifications
            {
                MessageContent = this.MessageContent,
                NotificationDateTime = this.NotificationDateTime,
                NotificationType = this.NotificationType,
                UserId = this.UserId
            };
            this.NotificationRepository.Upsert(notiObj);
        }

        /// <summary>
        /// Builds the FCM payload from the title, body and optional image, then sends it with the
        /// optional data map to the topic's subscribers.
        /// </summary>
        public void SendFirebaseNotificationToTopic(
            string serverKey,
            string senderId,
            string topic,
            string title,
            string body,
            string imageUrl = null,
            IReadOnlyDictionary<string, string> data = null)
        {
            var notificationObj = FCMUtility.ConstructNotification(title, body, imageUrl);

            FCMUtility.SendMessageToTopic(serverKey, senderId, topic, notificationObj, data);
        }

        /// <summary>
        /// Builds the same payload as the topic variant but addresses it to one device token.
        /// </summary>
        public void SendFirebaseNotificationToDevice(
            string serverKey,
            string senderId,
            string deviceToken,
            string title,
            string body,
            string imageUrl = null,
            IReadOnlyDictionary<string, string> data = null)
        {
            var notificationObj = FCMUtility.ConstructNotification(title, body, imageUrl);

            FCMUtility.SendMessageToDevice(serverKey, senderId, deviceToken, notificationObj, data);
        }

        protected void SetReadDateTime(DateTime d)
        {
            this.ReadDateTime = d;
        }

        /// <summary>
        /// Validation runs first, so an invalid notification throws before anything reaches the
        /// repository.
        /// </summary>
        public void Create()
        {
            ValidateProperties();
            SaveNotification();
        }

        /// <summary>
        /// Set Notification ReadDateTime to UtcNow
        /// </summary>
        public void MarkAsRead()
        {
            // ValidateId has already confirmed the record exists, so Guid.Parse cannot fail here.
            this.ValidateId();
            var notificationObj = this.NotificationRepository.GetOne(Guid.Parse(this.Id));
            if (notificationObj.IsNullOrEmpty())
                throw new IxviTo.NotFoundException("Notification");

            // Only the stored entity is updated; this instance's ReadDateTime keeps its
            // constructor value.
            notificationObj.ReadDateTime = DateTime.UtcNow;
            this.NotificationRepository.Upsert(notificationObj);
        }
    }
}
