/*
 * Carries an email, a password and its confirmation as strings.
 */
namespace WELDAVIA.WatchWinder.Types.Dtos;

public class ProfileDto
{
    public string Email { get; set; }
    public string Password { get; set; }
    public string ConfirmPassword { get; set; }
}
