/*
 * Registration fields as plain strings; the context's fast-path writer skips any that are null.
 */
namespace WELDAVIA.WatchWinder.Types.Requests;

public class RegistrationsRequest
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Password { get; set; }
    public string ConfirmPassword { get; set; }
}
