/*
 * UTC start and end range attached to a user comment through UserCommentId.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel {
    public class DateCommentDetails {
        public long Id {get;set;}
        public long UserCommentId {get;set;}
        public DateTime StartUtcDateTime {get;set;}
        public DateTime EndUtcDateTime {get;set;}
    }
}
