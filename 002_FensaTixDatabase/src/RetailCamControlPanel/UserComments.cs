/*
 * Holds a user's comment under a company, tagged with an integer Type code and a creation time
 * recorded in UTC.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserComments
    {
        public long Id { get; set; }
        public int Type { get; set; }
        public long CompanyId { get; set; }
        public long UserId { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedUtcDateTime { get; set; }
    }
}
