/*
 * Request bodies for the web service calls, one class per body. Every required string defaults to
 * empty rather than null, so an unset field is sent as an empty string; only ProfileDto's Address
 * and Phone may be null.
 */
namespace WeltaRia.Model.DTOs;

class LoginDto
{
    public string Username { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public string DeviceId { get; set; } = string.Empty;
}

class RegisterDto
{
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public string Username { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public string DeviceId { get; set; } = string.Empty;
}

class ResetDeviceDto
{
    public string Username { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}

class LogoutDto
{
    public string DeviceId { get; set; } = string.Empty;
}

/// <summary>
/// The code is an int, so it is serialised as a JSON number; the user id travels in the route.
/// </summary>
class VerifyOtpDto
{
    public string DeviceId { get; set; } = string.Empty;
    public int Otp { get; set; }
}

/// <summary>
/// Unlike VerifyOtpDto, the user id travels in the body, because the reset-verify route has no id
/// segment.
/// </summary>
class VerifyDeviceResetOtpDto
{
    public string DeviceId { get; set; } = string.Empty;
    public int Otp { get; set; }
    public string UserId { get; set; } = string.Empty;
}

class ProfileDto
{
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public string? Address { get; set; }
    public string? Phone { get; set; }
}

class UsernameDto
{
    public string Username { get; set; } = string.Empty;
}

class EmailDto
{
    public string Email { get; set; } = string.Empty;
}

class PasswordDto
{
    public string OldPassword { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}

/// <summary>
/// Amount is a decimal, so the credit is sent without binary floating-point rounding.
/// </summary>
class TransferCreditDto
{
    public decimal Amount { get; set; }
    public string Username { get; set; } = string.Empty;
}

class AddCart
{
    public string BookId { get; set; } = string.Empty;
}
