namespace WeltaRia.Model.Response;

class CatalogResponse
{
    public string? Message { get; set; }
    public List<Book>? Books { get; set; }
}

/// <summary>
/// A purchased book; BookFile and Thumbnail are paths on the file host.
/// </summary>
public class Book
{
    public string? BookId { get; set; }
    public string? BookFile { get; set; }
    public string? Thumbnail { get; set; }
    public string? Title { get; set; }
    public string? Price { get; set; }
    public string? ExpiryDate { get; set; }
}
