/*
 * Generic reply with a message, untyped data and a status code that is 400 unless set.
 */
namespace WeltaRia.Model.Response;

class BasicResponse
{
    public string? Message { get; set; }
    public object? Data { get; set; }
    public int StatusCode { get; set; } = 400;
}
