/*
 * Video listing reply: a message plus VideoDatum entries whose snake_case JSON fields map to
 * nullable strings.
 */
using System.Text.Json.Serialization;

namespace WeltaRia.Model.Response;

class VideoResponse
{
    /// <summary>
    /// Message and Data have no attributes, so they bind by their C# names under the caller's
    /// serializer options.
    /// </summary>
    public string? Message { get; set; }
    public List<VideoDatum>? Data { get; set; }
}

public class VideoDatum
{
    [JsonPropertyName("video_id")]
    public string? VideoId { get; set; }

    [JsonPropertyName("video_link")]
    public string? VideoLink { get; set; }

    [JsonPropertyName("subject_id")]
    public string? SubjectId { get; set; }

    [JsonPropertyName("class_id")]
    public string? ClassId { get; set; }

    /// <summary>
    /// Timestamps and ids stay raw strings, and nothing here parses dates or numbers.
    /// </summary>
    [JsonPropertyName("created_at")]
    public string? CreatedAt { get; set; }

    [JsonPropertyName("updated_at")]
    public string? UpdatedAt { get; set; }

    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("subject_name")]
    public string? SubjectName { get; set; }

    [JsonPropertyName("descr")]
    public string? Descr { get; set; }

    [JsonPropertyName("class_name")]
    public string? ClassName { get; set; }
}
