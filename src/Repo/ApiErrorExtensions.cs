using Refit;

namespace WeltaRia.Repo
{
    /// <summary>
    /// Refit 16 gives ApiResponse.Error as ApiExceptionBase, whose error body is on ApiException.
    /// </summary>
    static class ApiErrorExtensions
    {
        extension(ApiExceptionBase? error)
        {
            public string? Content => (error as ApiException)?.Content;
        }
    }
}
