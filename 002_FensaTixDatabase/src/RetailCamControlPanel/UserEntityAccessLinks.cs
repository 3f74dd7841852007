/*
 * Links a user id to an entity access guid; no related objects are attached.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserEntityAccessLinks
    {
        public Guid Id { get; set; }
        public Guid EntityAccessId { get; set; }
        public long UserId { get; set; }
    }
}
