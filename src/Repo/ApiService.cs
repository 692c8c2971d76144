/*
 * Wraps a Refit-generated client for a remote store REST API, covering books, videos, sign-up and
 * login, device checks and resets, cart, saved items, store credit and account settings, and
 * returns each HTTP result as a response model. Each instance builds one HttpClient with a base
 * address from app settings and a bearer Authorization header, and every public method calls one
 * IWebApi endpoint through that client. Most wrappers share one shape: a 2xx status returns the
 * body (or null for Logout and the Check calls), a 500 returns a fixed "Unexpected error occurred"
 * message, any other status is parsed from the error body with Newtonsoft.Json, and any exception
 * becomes that same fixed message. The book, video and resend-OTP calls have no try/catch, so
 * whatever the client throws reaches the caller, and CheckDevice rethrows ApiRequestException.
 * LoginUser also maps statuses 200, 201, 403 and 500 onto the response model's own status enum.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using WeltaRia.Data;
using WeltaRia.Model.Response;
using WeltaRia.Model.DTOs;
using Microsoft.EntityFrameworkCore;
using Refit;
using Newtonsoft.Json;
using HttpStatusCode = System.Net.HttpStatusCode;
using HttpStatusCode2 = WeltaRia.Model.Response.HttpStatusCode;

namespace WeltaRia.Repo
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in its own assembly can
    /// construct it.
    /// </summary>
    class ApiService
    {
        /// <summary>
        /// Read once, when the type is first used; ConfigurationManager.AppSettings yields null for
        /// a missing key, and the ?? then supplies the built-in default. A value that is not an
        /// absolute URI makes the new Uri call in either constructor throw UriFormatException.
        /// </summary>
        private static readonly string _baseUrl = System.Configuration.ConfigurationManager.AppSettings["ApiBaseUrl"] ?? "https://store.example/api";
      
        /// <summary>
        /// The Refit proxy that every public method calls; it carries the base address and default
        /// headers of the HttpClient it was created from.
        /// </summary>
        private readonly IWebApi _webApi;

        /// <summary>
        /// Each instance creates its own HttpClient, and the headers added to DefaultRequestHeaders
        /// go out on every request made through _webApi. This overload always sends the fixed
        /// bearer value written here rather than one supplied by the caller.
        /// </summary>
        public ApiService()
        {
            var httpClient = new HttpClient { BaseAddress = new Uri(_baseUrl) };
            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer YOUR_API_TOKEN");
            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
            _webApi = RestService.For<IWebApi>(httpClient);
        }

        /// <summary>
        /// Same setup as the parameterless constructor, except the caller's token is appended after
        /// "Bearer "; a null token concatenates as nothing, so the header becomes "Bearer " alone.
        /// </summary>
        public ApiService(string token)
        {
            var httpClient = new HttpClient { BaseAddress = new Uri(_baseUrl) };
            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
            _webApi = RestService.For<IWebApi>(httpClient);
        }



        // Books
        private async Task<string> GetUserTokenAsync()
        {
            // The context is disposed when the method returns, after the awaited query finishes.
            // The query takes the Token column of whichever Users row comes back first, since no
            // ordering is applied, and FirstOrDefaultAsync gives null when the table has no rows.
            using var context = new AppDbContext();
            return await context.Users.Select(_ => _.Token).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Returns the client's result unchanged, with no status check and no try/catch, so any
        /// exception the call raises goes straight to the caller.
        /// </summary>
        public async Task<BookResponse> GetBooksAsync()
        {
           return await _webApi.GetBooks();
        }

        /// <summary>
        /// A non-success status gives null, which hides the status code and error body from the
        /// caller. Exceptions are not caught here.
        /// </summary>
        public async Task<BookResponse> GetPopularBooksAsync()
        {
            var response = await _webApi.GetPopularBooks();

            if (response.IsSuccessStatusCode)
            {
                return response.Content;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The query string is passed to the endpoint as given, and a failed status gives null as
        /// in GetPopularBooksAsync.
        /// </summary>
        public async Task<SearchResponse> SearchBooksAsync(string query)
        {
            var response = await _webApi.SearchBooks(query);

            if (response.IsSuccessStatusCode)
            {
                return response.Content;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Pass-through like GetBooksAsync, with no status check and no exception handling.
        /// </summary>
        public async Task<BookResponse> GetBookAsync(string id)
        {
           return await _webApi.GetBook(id);
        }

        //Videos
        public async Task<VideoResponse> GetVideosAsync()
        {
            // Returns the client's result directly, with no error mapping.
            return await _webApi.GetVideos();
        }

        // Auth

        public async Task<LoginResponse> RegisterUser(RegisterDto registerDto)
        {
            // Success returns the server's LoginResponse body. A 500 is replaced by a fixed
            // message. Any other failure status has its error body parsed into LoginResponse, so
            // the server's own message reaches the caller.
            try
            {
                var response = await _webApi.Register(registerDto);

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new LoginResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    // When Error or its Content is null, JsonConvert.DeserializeObject receives
                    // null and throws ArgumentNullException. Malformed JSON also throws, and both
                    // cases end in the catch below.
                    return JsonConvert.DeserializeObject<LoginResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                // Network failures, parse failures and null dereferences all end here. The
                // exception itself is discarded, so the caller sees only the fixed message and a
                // StatusCode left at its default.
                return new LoginResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one sets StatusCode on the LoginResponse so callers can
        /// branch on the outcome. For example, a 403 reply gives Forbideen with no user or token,
        /// and a 201 gives Created with the user but no token.
        /// </summary>
        public async Task<LoginResponse> LoginUser(LoginDto loginDto)
        {
            try
            {
                var response = await _webApi.Login(loginDto);

                // Only exactly 200 counts as plain success here. Any other 2xx status that is not
                // 201 skips these branches and falls through to the error parsing in the final
                // else.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var res = response.Content;
                    // If the body was empty, res is null and this assignment throws, which the
                    // catch turns into the generic message.
                    res.StatusCode = HttpStatusCode2.Success;
                    return res;
                }
                else if(response.StatusCode == HttpStatusCode.Created)
                {
                    // The 201 branch keeps only User from the body and forces Token to null, so no
                    // session token is handed over until the one-time code is checked; VerifyOtp
                    // is the wrapper that submits that code.
                    return new LoginResponse()
                    {
                        User = response.Content.User,
                        Message = "OTP Required",
                        Token = null,
                        StatusCode = HttpStatusCode2.Created
                    };
                }
                else if (response.StatusCode == HttpStatusCode.Forbidden)
                {
                    // A 403 is always reported as the device-limit case, whatever the body says.
                    // The device-reset wrappers below are the calls that act on it.
                    return new LoginResponse()
                    {
                        User = null,
                        Message = "Device Limit Reached",
                        Token = null,
                        StatusCode = HttpStatusCode2.Forbideen
                    };
                }
                else
                {
                    // Unlike RegisterUser, the 500 reply here also sets StatusCode to ServerError.
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new LoginResponse()
                        {
                            Message = "Unexpected error occurred",
                            StatusCode = HttpStatusCode2.ServerError
                        };
                    }
                    // Statuses such as 400 or 401 fall through to here. StatusCode then holds
                    // whatever the error body's JSON carries, or the enum default if the body has
                    // no such field.
                    return JsonConvert.DeserializeObject<LoginResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                // No StatusCode is set in this fallback, so it stays at the enum default and
                // differs from the ServerError that a 500 reply gives.
                return new LoginResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// Same mapping as RegisterUser: the success body is returned as is, a 500 gives a fixed
        /// message, other statuses are parsed from the error body, and exceptions give the fixed
        /// message.
        /// </summary>
        public async Task<LoginResponse> VerifyDeviceResetOtpAsync(VerifyDeviceResetOtpDto dto)
        {
            try
            {
                var response = await _webApi.VerifyResetDevices(dto);

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new LoginResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<LoginResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new LoginResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// On success the body's StatusCode is overwritten with Success, so callers can test that
        /// field instead of the HTTP status.
        /// </summary>
        public async Task<ResetDeviceResponse> ResetDevicesAsync(ResetDeviceDto dto)
        {
            try
            {
                var response = await _webApi.ResetDevices(dto);

                if (response.IsSuccessStatusCode)
                {
                    // A null body makes the next line throw, which ends in the catch's generic
                    // message.
                    var res = response.Content;
                    res.StatusCode = HttpStatusCode2.Success;
                    return res;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new ResetDeviceResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<ResetDeviceResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new ResetDeviceResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// The result is null on any 2xx status. A non-null result always means failure and carries
        /// the server's message or the fixed one.
        /// </summary>
        public async Task<BasicResponse> Logout(LogoutDto dto)
        {
            try
            {
                var response = await _webApi.Logout(dto);

                if (response.IsSuccessStatusCode)
                {
                    // The success body is never read, so anything the server returns on success is
                    // dropped.
                    return null;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// Uses the same null-on-success convention as Logout. It shares LogoutDto as its request
        /// body.
        /// A request that never reaches the server throws: that is no answer about the device.
        /// </summary>
        public async Task<BasicResponse> CheckDevice(LogoutDto dto)
        {
            try
            {
                // The response is inspected for a request error before its status code is read.
                var response = await _webApi.CheckDevice(dto);

                // HasRequestError supplies the exception through its out parameter, and throwing
                // it here sends control to the catch clauses below.
                if (response.HasRequestError(out var requestError))
                    throw requestError;

                if (response.IsSuccessStatusCode)
                {
                    return null;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (ApiRequestException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception, including one thrown above that is not an
                // ApiRequestException, becomes the fixed message.
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// No try/catch and no status mapping: the userId goes to the endpoint as is, and any
        /// failure surfaces as the client's exception.
        /// </summary>
        public async Task<BasicResponse> ResendOtp(string userId)
        {
            return await _webApi.ResendOTP(userId);
        }

        /// <summary>
        /// Same pass-through shape as ResendOtp, aimed at the device-reset code.
        /// </summary>
        public async Task<BasicResponse> ResendResetDeviceOtpAsync(string userId)
        {
            return await _webApi.ResendResetDeviceOTP(userId);
        }

        /// <summary>
        /// Completes the OTP step that LoginUser reports through its Created status. Success
        /// returns the server's LoginResponse, presumably with the token the 201 branch withheld;
        /// failures follow the shared pattern.
        /// </summary>
        public async Task<LoginResponse> VerifyOtp(string userId, VerifyOtpDto otp)
        {
            try
            {
                var response = await _webApi.VerifyOTP(userId, otp);
                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new LoginResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<LoginResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new LoginResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// Null means the server answered with a 2xx status. Any other outcome returns a
        /// BasicResponse whose Message the caller can show.
        /// </summary>
        public async Task<BasicResponse> CheckUsername(string username)
        {
            try
            {
                var response = await _webApi.CheckUsername(username);

                if (response.IsSuccessStatusCode)
                {
                    return null;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// Same null-on-success contract as CheckUsername, applied to the email value.
        /// </summary>
        public async Task<BasicResponse> CheckEmail(string email)
        {
            try
            {
                var response = await _webApi.CheckEmail(email);

                if (response.IsSuccessStatusCode)
                {
                    return null;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }


        // Cart
        public async Task<BasicResponse> GetCartCount()
        {
            // The success body is returned without setting StatusCode, unlike the cart add and
            // remove wrappers below.
            try
            {
                var response = await _webApi.CartCount();

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }
        /// <summary>
        /// The CartResponse body is returned untouched on success. Failures yield a CartResponse
        /// that carries only a message.
        /// </summary>
        public async Task<CartResponse> GetCartItemsAsync()
        {
            try
            {
                var response = await _webApi.GetCart();

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new CartResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<CartResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new CartResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }
        /// <summary>
        /// The id is passed to the delete endpoint as given. On success the integer StatusCode is
        /// set to 200, so callers can tell success from the failure paths, where StatusCode comes
        /// from the error body or stays at its default.
        /// </summary>
        public async Task<BasicResponse> RemoveCartItemAsync(string id)
        {
            try
            {
                var response = await _webApi.DeleteCart(id);

                if (response.IsSuccessStatusCode)
                {
                    // A null body would make the next line throw, turning a successful delete into
                    // the generic error message.
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// Same stamping of 200 on success as RemoveCartItemAsync. The AddCart item is sent as the
        /// request body.
        /// </summary>
        public async Task<BasicResponse> AddCartItemAsync(AddCart item)
        {
            try
            {
                var response = await _webApi.AddToCart(item);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        // Wishlist
        public async Task<BasicResponse> AddToSavedItemAsync(string id)
        {
            // Adds the item with this id to saved items. On success StatusCode is forced to 200,
            // and failures follow the shared mapping.
            try
            {
                var response = await _webApi.AddToSavedItem(id);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// Same 200-stamping wrapper, here around the store-credit transfer. The TransferCreditDto
        /// goes out as the request body.
        /// </summary>
        public async Task<BasicResponse> SendStoreCreditAsync(TransferCreditDto transferCreditDto)
        {
            try
            {
                var response = await _webApi.TransferStoreCredit(transferCreditDto);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }
        /// <summary>
        /// Mirrors AddToSavedItemAsync for deletion: 200 on success, and the server message or the
        /// fixed message otherwise.
        /// </summary>
        public async Task<BasicResponse> RemoveSavedItemAsync(string id)
        {
            try
            {
                var response = await _webApi.DeleteSavedItem(id);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }
        /// <summary>
        /// The wishlist body is returned as is on success. A failure gives a WishlistResponse
        /// holding only a message.
        /// </summary>
        public async Task<WishlistResponse> GetSavedItemsAsync()
        {
            try
            {
                var response = await _webApi.GetWishlist();

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new WishlistResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<WishlistResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new WishlistResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        // Account
        public async Task<UserResponse> GetUserAsync(string userId)
        {
            // On success the server's UserResponse for this userId is returned. On failure only
            // Message is set, so other fields keep their defaults.
            try
            {
                var response = await _webApi.GetUser(userId);

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new UserResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<UserResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new UserResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }
        /// <summary>
        /// Same shape as GetUserAsync for the membership record. Callers should check Message
        /// before reading membership data.
        /// </summary>
        public async Task<MembershipResponse> GetUserMembershipAsync(string userId)
        {
            try
            {
                var response = await _webApi.GetUserMembership(userId);

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new MembershipResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<MembershipResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new MembershipResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }
        /// <summary>
        /// Takes no id and fetches the catalog for whoever the bearer token identifies, using the
        /// shared error mapping.
        /// </summary>
        public async Task<CatalogResponse> GetUserCatalogAsync()
        {
            try
            {
                var response = await _webApi.GetCatalog();

                if (response.IsSuccessStatusCode)
                {
                    return response.Content;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new CatalogResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<CatalogResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new CatalogResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }


        /// <summary>
        /// Each Update method below stamps StatusCode 200 on the body after a 2xx reply, so a value
        /// of 200 is the success signal callers test.
        /// </summary>
        public async Task<BasicResponse> UpdateProfileAsync(ProfileDto profile)
        {
            try
            {
                var response = await _webApi.UpdateProfile(profile);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// The username change follows the same 200-on-success stamping and error mapping as
        /// UpdateProfileAsync.
        /// </summary>
        public async Task<BasicResponse> UpdateUsernameAsync(UsernameDto dto)
        {
            try
            {
                var response = await _webApi.ChangeUsername(dto);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// The email change uses the same pattern. A 500 or an exception never reveals the server's
        /// reason.
        /// </summary>
        public async Task<BasicResponse> UpdateEmailAsync(EmailDto dto)
        {
            try
            {
                var response = await _webApi.ChangeEmail(dto);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }

        /// <summary>
        /// The password change uses the same pattern. For a non-500 failure, the message the server
        /// sends is what the caller receives.
        /// </summary>
        public async Task<BasicResponse> UpdatePasswordAsync(PasswordDto dto)
        {
            try
            {
                var response = await _webApi.ChangePassword(dto);

                if (response.IsSuccessStatusCode)
                {
                    var resp = response.Content;
                    resp.StatusCode = 200;
                    return resp;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        return new BasicResponse()
                        {
                            Message = "Unexpected error occurred",
                        };
                    }
                    return JsonConvert.DeserializeObject<BasicResponse>(response?.Error?.Content);
                }
            }
            catch (Exception ex)
            {
                return new BasicResponse()
                {
                    Message = "Unexpected error occurred",
                };
            }
        }
    }
}
