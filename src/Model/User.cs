namespace WeltaRia.Model;

/// <summary>
/// The signed-in user kept in the local cache; Token is the bearer token of the session.
/// </summary>
class User
{
    public int Id { get; set; }
    public string? UserId { get; set; }
    public string? Token { get; set; }
    public string? Email { get; set; }
    public string? Username { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Phone { get; set; }
    public string? Address { get; set; }
}
