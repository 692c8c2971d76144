/*
 * Declares the store's HTTP routes for Refit, which supplies the implementation. Each {name} in a
 * route is filled from the parameter of that name, and a [Body] argument is serialised as the
 * request body. Any other parameter goes into the query string. The routes cover books and videos,
 * sign-up, sign-in and device checks, one-time codes, the cart, saved items and the user's
 * account.
 */
using Refit;
using WeltaRia.Model.DTOs;
using WeltaRia.Model.Response;

namespace WeltaRia.Api
{
    /// <summary>
    /// The store's web service. Calls whose status the service reads return ApiResponse; the
    /// others return the body and throw on failure.
    /// </summary>
    interface IWebApi
    {
        [Get("/books")]
        Task<BookResponse> GetBooks();

        [Get("/books/popular")]
        Task<ApiResponse<BookResponse>> GetPopularBooks();

        /// <summary>
        /// query is not in the route, so Refit sends it as a query-string parameter, as in
        /// /books/search?query=...
        /// </summary>
        [Get("/books/search")]
        Task<ApiResponse<SearchResponse>> SearchBooks(string query);

        [Get("/books/{id}")]
        Task<BookResponse> GetBook(string id);

        [Get("/videos")]
        Task<VideoResponse> GetVideos();

        [Post("/auth/register")]
        Task<ApiResponse<LoginResponse>> Register([Body] RegisterDto dto);

        [Post("/auth/login")]
        Task<ApiResponse<LoginResponse>> Login([Body] LoginDto dto);

        [Post("/auth/reset-devices/verify")]
        Task<ApiResponse<LoginResponse>> VerifyResetDevices([Body] VerifyDeviceResetOtpDto dto);

        [Post("/auth/reset-devices")]
        Task<ApiResponse<ResetDeviceResponse>> ResetDevices([Body] ResetDeviceDto dto);

        [Post("/auth/logout")]
        Task<ApiResponse<BasicResponse>> Logout([Body] LogoutDto dto);

        /// <summary>
        /// Takes the same body as Logout, so only the device id is sent.
        /// </summary>
        [Post("/auth/check-device")]
        Task<ApiResponse<BasicResponse>> CheckDevice([Body] LogoutDto dto);

        /// <summary>
        /// Both resend calls return the body alone, so a non-success status surfaces as a thrown
        /// ApiException rather than a status the caller can read.
        /// </summary>
        [Get("/auth/resend-otp/{userId}")]
        Task<BasicResponse> ResendOTP(string userId);

        [Get("/auth/reset-devices/resend/{userId}")]
        Task<BasicResponse> ResendResetDeviceOTP(string userId);

        /// <summary>
        /// The user id goes in the route, and the device id and code go in the body;
        /// VerifyResetDevices instead carries the user id inside its body.
        /// </summary>
        [Post("/auth/verify-otp/{userId}")]
        Task<ApiResponse<LoginResponse>> VerifyOTP(string userId, [Body] VerifyOtpDto dto);

        [Get("/auth/check-username/{username}")]
        Task<ApiResponse<BasicResponse>> CheckUsername(string username);

        [Get("/auth/check-email/{email}")]
        Task<ApiResponse<BasicResponse>> CheckEmail(string email);

        [Get("/cart/count")]
        Task<ApiResponse<BasicResponse>> CartCount();

        [Get("/cart")]
        Task<ApiResponse<CartResponse>> GetCart();

        [Delete("/cart/{id}")]
        Task<ApiResponse<BasicResponse>> DeleteCart(string id);

        [Post("/cart")]
        Task<ApiResponse<BasicResponse>> AddToCart([Body] AddCart item);

        /// <summary>
        /// Sends no body; the book id in the route is the whole request.
        /// </summary>
        [Post("/wishlist/{id}")]
        Task<ApiResponse<BasicResponse>> AddToSavedItem(string id);

        [Post("/user/transfer-credit")]
        Task<ApiResponse<BasicResponse>> TransferStoreCredit([Body] TransferCreditDto dto);

        [Delete("/wishlist/{id}")]
        Task<ApiResponse<BasicResponse>> DeleteSavedItem(string id);

        [Get("/wishlist")]
        Task<ApiResponse<WishlistResponse>> GetWishlist();

        [Get("/user/{userId}")]
        Task<ApiResponse<UserResponse>> GetUser(string userId);

        [Get("/user/{userId}/membership")]
        Task<ApiResponse<MembershipResponse>> GetUserMembership(string userId);

        [Get("/user/catalog")]
        Task<ApiResponse<CatalogResponse>> GetCatalog();

        [Put("/user/profile")]
        Task<ApiResponse<BasicResponse>> UpdateProfile([Body] ProfileDto dto);

        [Put("/user/username")]
        Task<ApiResponse<BasicResponse>> ChangeUsername([Body] UsernameDto dto);

        [Put("/user/email")]
        Task<ApiResponse<BasicResponse>> ChangeEmail([Body] EmailDto dto);

        [Put("/user/password")]
        Task<ApiResponse<BasicResponse>> ChangePassword([Body] PasswordDto dto);
    }
}
