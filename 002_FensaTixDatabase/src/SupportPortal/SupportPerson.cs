/*
 * One support user with a Guid id, name, email, display name and optional role; the password hash
 * and salt are stored as separate strings, and no hashing happens here.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class SupportPerson
{
    public Guid UserId { get; set; }

    public string UserName { get; set; }

    public string HashedPassword { get; set; }

    public string Salt { get; set; }

    public string EmailAddress { get; set; }

    public int? UserRole { get; set; }

    public string DisplayName { get; set; }
}
