/*
 * Search reply that maps the message, book, class and subject JSON keys onto result lists.
 */
using System.Text.Json.Serialization;

namespace WeltaRia.Model.Response;

class SearchResponse
{
    [JsonPropertyName("message")]
    public string? Message { get; set; }

    /// <summary>
    /// Each list stays null when its key is absent from the JSON.
    /// </summary>
    [JsonPropertyName("book")]
    public List<BookObj>? Book { get; set; }

    [JsonPropertyName("class")]
    public List<ClassObj>? Class { get; set; }

    [JsonPropertyName("subject")]
    public List<DataObj>? Subject { get; set; }
}
