/*
 * Login result: an optional name, a token, a refresh token and an expiration DateTime.
 */
using System;

namespace WELDAVIA.WatchWinder.Types.Responses;

public class LoginResponse
{
    public string? Name { get; set; }
    public string Token { get; set; }
    public string RefreshToken { get; set; }
    public DateTime ExpirationDate { get; set; }
}
