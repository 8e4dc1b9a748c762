/*
 * Email and password pair; the context writes each only when non-null.
 */
namespace WELDAVIA.WatchWinder.Types.Requests;

public class LoginRequest
{
    public string Email { get; set; }
    public string Password { get; set; }
}
