/*
 * Result of a device reset: a message, the user id and an HTTP status that defaults to BadRequest.
 */
using System.Net;

namespace WeltaRia.Model.Response;

class ResetDeviceResponse
{
    public string? Message { get; set; }
    public string UserId { get; set; } = string.Empty;
    public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.BadRequest;
}
