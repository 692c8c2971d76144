/*
 * Reply pairing a message with a nullable list of Datum items.
 */
namespace WeltaRia.Model.Response;

class BookResponse
{
    public string? Message { get; set; }
    public List<Datum>? Data { get; set; }
}
