/*
 * Holds a control panel notification's id, creation time, optional read time and message as plain
 * settable properties, with no behaviour of its own.
 */
using FensaTix.Utility;
using FensaTix.ValueObject;
using System;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.DomainObject
{
    public class ControlPanelNotification
    { 
        private Notifications _notificationEntity;

        public Guid Id { get; set; }
        public DateTime NotificationDateTime { get; set; }
        public DateTime? ReadDateTime { get; set; }
        public ControlPanelNotificationMessage Message { get; set; }

    }
}
