using System.Text.Json.Serialization;

namespace WeltaRia.Model.Response;

/// <summary>
/// A store book as the book, search, cart and saved-item calls list it.
/// </summary>
class Datum
{
    [JsonPropertyName("book_id")]
    public string? BookId { get; set; }

    [JsonPropertyName("thumbnail")]
    public string? Thumbnail { get; set; }

    [JsonPropertyName("title")]
    public string? Title { get; set; }

    [JsonPropertyName("subject_name")]
    public string? SubjectName { get; set; }

    [JsonPropertyName("descr")]
    public string? Descr { get; set; }

    [JsonPropertyName("price")]
    public string? Price { get; set; }
}

class BookObj : Datum { }

class ClassObj
{
    [JsonPropertyName("class_name")]
    public string? ClassName { get; set; }
}

class DataObj
{
    [JsonPropertyName("subject_name")]
    public string? SubjectName { get; set; }
}

/// <summary>
/// A book in the user's saved items or cart.
/// </summary>
class WishlistDatum : Datum { }

class WishlistResponse
{
    public string? Message { get; set; }
    public List<WishlistDatum>? Data { get; set; }
}

class CartResponse
{
    public string? Message { get; set; }
    public List<WishlistDatum>? Data { get; set; }
}
