/*
 * Request carrying only an email, written by the context when non-null.
 */
namespace WELDAVIA.WatchWinder.Types.Requests;

public class EmailCredentialRequest
{
    public string Email { get; set; }
}
