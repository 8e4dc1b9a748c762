/*
 * Describes one user account by id, email, first and last name, role name and email-confirmed
 * flag, plus a LockoutEnd that is null when no value is set.
 */
using System;

namespace WELDAVIA.WatchWinder.Types.Responses;

public class UserManagementResponse
{
    public string Id { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string RoleName { get; set; }
    public bool EmailConfirmed { get; set; }
    public DateTimeOffset? LockoutEnd { get; set; }
}
