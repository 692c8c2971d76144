namespace WeltaRia.Model.Response;

/// <summary>
/// The outcome the forms branch on, numbered as the HTTP statuses they stand for.
/// </summary>
public enum HttpStatusCode
{
    Success = 200,
    Created = 201,
    BadRequest = 400,
    Forbideen = 403,
    ServerError = 500
}
