/*
 * Result of sign-up, sign-in and code checks: a message, the session token, the user's id, email
 * and username, and an outcome status.
 */
namespace WeltaRia.Model.Response;

public class LoginResponse
{
    public string? Message { get; set; }
    public string? Token { get; set; }
    public User? User { get; set; }
    public HttpStatusCode StatusCode { get; set; }
}

public class User
{
    public string UserId { get; set; } = string.Empty;
    public string? Email { get; set; }
    public string? Username { get; set; }
}
