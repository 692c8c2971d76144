namespace WeltaRia.Model.Response;

class UserResponse
{
    public string? Message { get; set; }
    public UserData? Data { get; set; }
}

/// <summary>
/// Every field is a string as the server sends it; the stats are parsed by the callers.
/// </summary>
class UserData
{
    public string? Email { get; set; }
    public string? Username { get; set; }
    public string? Address { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Tel { get; set; }
    public string? BookCost { get; set; }
    public string? BookCount { get; set; }
    public string? MembershipCost { get; set; }
    public string? ReferralBonus { get; set; }
    public string? ReferralCount { get; set; }
}

class MembershipResponse
{
    public string? Message { get; set; }
    public MembershipData? Data { get; set; }
}
