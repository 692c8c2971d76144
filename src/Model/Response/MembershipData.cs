/*
 * Maps a snake_case membership JSON payload onto typed objects. It holds the user's own membership
 * record plus two Membership descriptions, one under the membership key and one under the basic
 * key.
 */
using System.Text.Json.Serialization;

namespace WeltaRia.Model.Response;

class MembershipData
{
    /// <summary>
    /// null! only silences nullable warnings, so a key missing from the JSON leaves the property
    /// null.
    /// </summary>
    [JsonPropertyName("user_membership")]
    public UserMembership UserMembership { get; set; } = null!;
    [JsonPropertyName("membership")]
    public Membership Membership { get; set; } = null!;
    [JsonPropertyName("basic")]
    public Membership BasicMembership { get; set; } = null!;
}

class UserMembership
{
    /// <summary>
    /// The expired_by value must parse as a DateOnly, or deserialization throws.
    /// </summary>
    [JsonPropertyName("expired_by")]
    public DateOnly ExpiryDate { get; set; }
    [JsonPropertyName("membership_id")]
    public string MembershipId { get; set; } = string.Empty;
    /// <summary>
    /// Discount and device access stay strings here, while WeltaRia.Model.UserMembership types them
    /// as decimal and int.
    /// </summary>
    [JsonPropertyName("discount")]
    public string Discount { get; set; } = string.Empty;
    [JsonPropertyName("device_access")]
    public string DeviceAccess { get; set; } = string.Empty;
}

class Membership
{
    [JsonPropertyName("membership_name")]
    public string MembershipName { get; set; } = string.Empty;

    [JsonPropertyName("discount")]
    public string Discount { get; set; } = string.Empty;

    [JsonPropertyName("device_access")]
    public string DeviceAccess { get; set; } = string.Empty;
}
