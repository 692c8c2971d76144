/*
 * Per-user totals: book count and cost, membership cost, and referral count and bonus.
 */
namespace WeltaRia.Model;

class UserStat
{
    public int Id { get; set; }
    public int BookCount { get; set; }
    public decimal BookCost { get; set; }
    public decimal MembershipCost { get; set; }
    public decimal ReferralBonus { get; set; }
    public int ReferralCount { get; set; }
}
