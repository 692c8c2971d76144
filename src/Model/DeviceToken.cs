/*
 * Pairs an Id that defaults to 1 with a new random Guid for each instance.
 */
namespace WeltaRia.Model;

class DeviceToken
{
    public int Id { get; set; } = 1;
    public Guid Token { get; set; } = Guid.NewGuid();
}
