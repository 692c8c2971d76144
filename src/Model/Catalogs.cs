using System.ComponentModel.DataAnnotations;

namespace WeltaRia.Model;

/// <summary>
/// One purchased book downloaded to the catalog folder.
/// </summary>
class Catalogs
{
    public int Id { get; set; }
    [Required]
    public string BookId { get; set; } = string.Empty;
    public string? ServerBookId { get; set; }
    public string? Bookfile { get; set; }
    public string? Price { get; set; }
    public string? Thumbnail { get; set; }
    public string? Title { get; set; }
    public string? ExpiryDate { get; set; }
}
