/*
 * Typed membership record with the discount as a decimal, device access as an int and the expiry
 * as a DateOnly.
 */
namespace WeltaRia.Model;

class UserMembership
{
    public int Id { get; set; }
    public decimal Discount { get; set; }
    public int DeviceAccess { get; set; }
    public DateOnly ExpiryDate { get; set; }
    public string MembershipName { get; set; } = string.Empty;
    public string MembershipId { get; set; } = string.Empty;
}
