// Stand-in for the store's web service, its file host and its thumbnail host, for running and
// testing the WeltaRia client here. State lives in memory, seeded from seed.json; book files and
// thumbnails are served from files/. One-time codes are made per request and written to this
// console in place of e-mail. Purchases and paid memberships are billing and are not rebuilt:
// every user owns no books and has the basic membership unless a test grants a book through the
// test-only route /test/grant.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();
var store = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
var files = Path.Combine(AppContext.BaseDirectory, "files");

IResult Message(int status, string message) => Results.Json(new { message }, statusCode: status);

// The signed-in calls: the bearer token names the user.
IResult WithUser(HttpContext http, Func<UserRecord, IResult> action)
{
    string auth = http.Request.Headers.Authorization.ToString();
    var token = auth.StartsWith("Bearer ") ? auth["Bearer ".Length..] : "";
    return store.Tokens.TryGetValue(token, out var userId) && store.Users.TryGetValue(userId, out var user)
        ? action(user)
        : Message(401, "Unauthorized");
}

app.MapGet("/", () => Results.Ok("WeltaRia store stand-in"));
app.MapGet("/files/{**path}", (string path) =>
{
    var full = Path.GetFullPath(Path.Combine(files, path));
    return full.StartsWith(files + Path.DirectorySeparatorChar) && File.Exists(full)
        ? Results.File(full, path.EndsWith(".pdf") ? "application/pdf" : "image/png")
        : Results.NotFound();
});

var api = app.MapGroup("/api");

// Books and videos
api.MapGet("/books", () => Results.Json(new { message = "Books", data = store.Books.Select(b => b.Datum()) }));
api.MapGet("/books/popular", () => Results.Json(new { message = "Popular books", data = store.Books.Where(b => b.Popular).Select(b => b.Datum()) }));
api.MapGet("/books/search", (string? query) =>
{
    bool Has(string? value) => !string.IsNullOrEmpty(query) && value != null && value.Contains(query, StringComparison.OrdinalIgnoreCase);
    var books = store.Books.Where(b => Has(b.Title) || Has(b.Subject) || Has(b.Class)).ToList();
    return Results.Json(new
    {
        message = "Search results",
        book = books.Select(b => b.Datum()),
        @class = store.Books.Select(b => b.Class).Where(Has).Distinct().Select(c => new { class_name = c }),
        subject = store.Books.Select(b => b.Subject).Where(Has).Distinct().Select(s => new { subject_name = s })
    });
});
api.MapGet("/books/{id}", (string id) =>
    store.Book(id) is { } book ? Results.Json(new { message = "Book", data = new[] { book.Datum() } }) : Message(404, "Book not found"));
api.MapGet("/videos", () => Results.Json(new
{
    message = "Videos",
    data = store.Videos.Select(v => new { id = v.Id, video_id = v.Id, video_link = v.Link, subject_name = v.Subject, class_name = v.Class, descr = "" })
}));

// Sign-in, registration and devices
api.MapPost("/auth/login", (LoginRequest req) =>
{
    var user = store.FindUser(req.Username);
    if (user == null || user.Password != req.Password) return Message(400, "Invalid username or password");
    if (user.Devices.Contains(req.DeviceId)) return Results.Json(store.SignIn(user, "Login successful"));
    if (user.Devices.Count >= Store.DeviceAccess) return Message(403, "Device Limit Reached");
    store.SendCode(user, req.DeviceId, "sign-in");
    return Results.Json(new { message = "OTP Required", user = user.Public() }, statusCode: 201);
});
api.MapPost("/auth/register", (RegisterRequest req) =>
{
    if (store.FindUser(req.Username) != null || store.FindUser(req.Email) != null) return Message(400, "Username or e-mail already in use");
    var user = new UserRecord
    {
        UserId = "u" + Guid.NewGuid().ToString("N")[..8], Username = req.Username, Email = req.Email, Password = req.Password,
        FirstName = req.FirstName, LastName = req.LastName
    };
    store.Users[user.UserId] = user;
    store.SendCode(user, req.DeviceId, "new account");
    return Results.Json(new { message = "OTP Required", user = user.Public() }, statusCode: 201);
});
api.MapGet("/auth/check-username/{username}", (string username) =>
    store.FindUser(username) == null ? Message(200, "Username is available") : Message(400, "Username is already taken"));
api.MapGet("/auth/check-email/{email}", (string email) =>
    store.FindUser(email) == null ? Message(200, "E-mail is available") : Message(400, "E-mail is already registered"));
api.MapPost("/auth/verify-otp/{userId}", (string userId, OtpRequest req) =>
{
    if (!store.Users.TryGetValue(userId, out var user) || !store.CheckCode(user, req.Otp, req.DeviceId, reset: false))
        return Message(400, "Invalid or expired OTP");
    user.Devices.Add(req.DeviceId);
    return Results.Json(store.SignIn(user, "Device verified"));
});
api.MapGet("/auth/resend-otp/{userId}", (string userId) =>
    store.Users.TryGetValue(userId, out var user) && store.Resend(user, reset: false)
        ? Message(200, "A new code was sent to your e-mail") : Message(404, "No code is waiting for this user"));
api.MapPost("/auth/reset-devices", (ResetRequest req) =>
{
    var user = store.FindUser(req.Username);
    if (user == null || user.Password != req.Password) return Message(400, "Invalid username or password");
    store.SendCode(user, null, "device reset", reset: true);
    return Results.Json(new { message = "A code was sent to your e-mail", userId = user.UserId });
});
api.MapGet("/auth/reset-devices/resend/{userId}", (string userId) =>
    store.Users.TryGetValue(userId, out var user) && store.Resend(user, reset: true)
        ? Message(200, "A new code was sent to your e-mail") : Message(404, "No device reset is waiting for this user"));
api.MapPost("/auth/reset-devices/verify", (ResetOtpRequest req) =>
{
    if (!store.Users.TryGetValue(req.UserId, out var user) || !store.CheckCode(user, req.Otp, null, reset: true))
        return Message(400, "Invalid or expired OTP");
    foreach (var token in store.Tokens.Where(t => t.Value == user.UserId).Select(t => t.Key).ToList()) store.Tokens.TryRemove(token, out _);
    user.Devices.Clear();
    user.Devices.Add(req.DeviceId);
    return Results.Json(store.SignIn(user, "Devices reset"));
});
api.MapPost("/auth/logout", (HttpContext http, DeviceRequest req) => WithUser(http, user =>
{
    user.Devices.Remove(req.DeviceId);
    store.Tokens.TryRemove(http.Request.Headers.Authorization.ToString()["Bearer ".Length..], out _);
    return Message(200, "Signed out");
}));
api.MapPost("/auth/check-device", (HttpContext http, DeviceRequest req) => WithUser(http, user =>
    user.Devices.Contains(req.DeviceId) ? Message(200, "Device allowed") : Message(403, "This device is no longer allowed")));

// Cart and saved books
api.MapGet("/cart/count", (HttpContext http) => WithUser(http, user => Results.Json(new { message = "Cart count", data = user.Cart.Count })));
api.MapGet("/cart", (HttpContext http) => WithUser(http, user => Results.Json(new { message = "Cart", data = user.Cart.Select(id => store.Book(id)!.Datum()) })));
api.MapPost("/cart", (HttpContext http, CartRequest req) => WithUser(http, user =>
    store.Book(req.BookId) == null ? Message(404, "Book not found")
    : user.Owned.Contains(req.BookId) ? Message(400, "You already own this book")
    : user.Cart.Contains(req.BookId) ? Message(400, "This book is already in your cart")
    : Added(user.Cart, req.BookId, "Added to cart")));
api.MapDelete("/cart/{id}", (HttpContext http, string id) => WithUser(http, user =>
    user.Cart.Remove(id) ? Message(200, "Removed from cart") : Message(404, "This book is not in your cart")));
api.MapGet("/wishlist", (HttpContext http) => WithUser(http, user => Results.Json(new { message = "Saved books", data = user.Saved.Select(id => store.Book(id)!.Datum()) })));
api.MapPost("/wishlist/{id}", (HttpContext http, string id) => WithUser(http, user =>
    store.Book(id) == null ? Message(404, "Book not found")
    : user.Saved.Contains(id) ? Message(400, "This book is already saved")
    : Added(user.Saved, id, "Book saved")));
api.MapDelete("/wishlist/{id}", (HttpContext http, string id) => WithUser(http, user =>
    user.Saved.Remove(id) ? Message(200, "Removed from saved books") : Message(404, "This book is not saved")));

IResult Added(List<string> list, string id, string message)
{
    list.Add(id);
    return Message(200, message);
}

// Account
api.MapGet("/user/catalog", (HttpContext http) => WithUser(http, user => Results.Json(new
{
    message = "Catalog",
    books = user.Owned.Select(id => store.Book(id)!).Select(b => new { bookId = b.Id, bookFile = b.File, thumbnail = b.Thumbnail, title = b.Title, price = b.Price, expiryDate = (string?)null })
})));
api.MapGet("/user/{userId}", (HttpContext http, string userId) => WithUser(http, user => user.UserId != userId ? Message(403, "Forbidden") : Results.Json(new
{
    message = "User",
    data = new
    {
        email = user.Email, username = user.Username, address = user.Address, firstName = user.FirstName, lastName = user.LastName, tel = user.Tel,
        bookCost = user.Owned.Sum(id => decimal.Parse(store.Book(id)!.Price)).ToString(), bookCount = user.Owned.Count.ToString(),
        membershipCost = "0", referralBonus = user.ReferralBonus.ToString(), referralCount = user.ReferralCount.ToString()
    }
})));
api.MapGet("/user/{userId}/membership", (HttpContext http, string userId) => WithUser(http, user =>
{
    if (user.UserId != userId) return Message(403, "Forbidden");
    var basic = new { membership_name = "Basic", discount = "0", device_access = Store.DeviceAccess.ToString() };
    return Results.Json(new
    {
        message = "Membership",
        data = new
        {
            user_membership = new { expired_by = DateTime.Today.AddYears(10).ToString("yyyy-MM-dd"), membership_id = "basic", basic.discount, basic.device_access },
            membership = basic,
            basic
        }
    });
}));
api.MapPut("/user/profile", (HttpContext http, ProfileRequest req) => WithUser(http, user =>
{
    if (string.IsNullOrWhiteSpace(req.FirstName) || string.IsNullOrWhiteSpace(req.LastName)) return Message(400, "First and last name are required");
    (user.FirstName, user.LastName, user.Address, user.Tel) = (req.FirstName, req.LastName, req.Address ?? "", req.Phone ?? "");
    return Message(200, "Profile updated");
}));
api.MapPut("/user/username", (HttpContext http, UsernameRequest req) => WithUser(http, user =>
{
    var other = store.FindUser(req.Username);
    if (other != null && other != user) return Message(400, "Username is already taken");
    user.Username = req.Username;
    return Message(200, "Username updated");
}));
api.MapPut("/user/email", (HttpContext http, EmailRequest req) => WithUser(http, user =>
{
    var other = store.FindUser(req.Email);
    if (other != null && other != user) return Message(400, "E-mail is already registered");
    user.Email = req.Email;
    return Message(200, "E-mail updated");
}));
api.MapPut("/user/password", (HttpContext http, PasswordRequest req) => WithUser(http, user =>
{
    if (user.Password != req.OldPassword) return Message(400, "Current password is wrong");
    user.Password = req.Password;
    return Message(200, "Password updated");
}));
api.MapPost("/user/transfer-credit", (HttpContext http, TransferRequest req) => WithUser(http, user =>
{
    var to = store.FindUser(req.Username);
    if (to == null) return Message(404, "No user has that username");
    if (to == user) return Message(400, "Can't transfer store credit to self");
    if (req.Amount <= 0 || req.Amount > user.ReferralBonus) return Message(400, "Amount exceeds your available referral bonus");
    user.ReferralBonus -= req.Amount;
    to.ReferralBonus += req.Amount;
    return Message(200, "Store credit transferred");
}));

// Test-only: what billing or referrals would give, and a changed book file.
app.MapPost("/test/grant", (GrantRequest req) =>
{
    var user = store.FindUser(req.Username);
    if (user == null) return Message(404, "No such user");
    if (req.BookId != null && store.Book(req.BookId) != null && !user.Owned.Contains(req.BookId)) user.Owned.Add(req.BookId);
    user.ReferralBonus += req.ReferralBonus;
    return Message(200, "Granted");
});
app.MapPost("/test/book-file", (BookFileRequest req) =>
{
    if (store.Book(req.BookId) is not { } book) return Message(404, "Book not found");
    book.File = req.File;
    return Message(200, "Book file changed");
});

app.Run();

record LoginRequest(string Username, string Password, string DeviceId);
record RegisterRequest(string FirstName, string LastName, string Username, string Email, string Password, string DeviceId);
record ResetRequest(string Username, string Password);
record OtpRequest(string DeviceId, int Otp);
record ResetOtpRequest(string DeviceId, int Otp, string UserId);
record DeviceRequest(string DeviceId);
record CartRequest(string BookId);
record ProfileRequest(string FirstName, string LastName, string? Address, string? Phone);
record UsernameRequest(string Username);
record EmailRequest(string Email);
record PasswordRequest(string OldPassword, string Password);
record TransferRequest(decimal Amount, string Username);
record GrantRequest(string Username, string? BookId, decimal ReferralBonus);
record BookFileRequest(string BookId, string File);

class BookRecord
{
    public string Id { get; set; } = "";
    public string Title { get; set; } = "";
    public string Subject { get; set; } = "";
    public string Class { get; set; } = "";
    public string Descr { get; set; } = "";
    public string Price { get; set; } = "0";
    public bool Popular { get; set; }
    public string File { get; set; } = "";
    public string Thumbnail { get; set; } = "";

    public object Datum() => new { book_id = Id, thumbnail = Thumbnail, title = Title, subject_name = Subject, class_name = Class, descr = Descr, price = Price };
}

class VideoRecord
{
    public string Id { get; set; } = "";
    public string Link { get; set; } = "";
    public string Subject { get; set; } = "";
    public string Class { get; set; } = "";
}

class UserRecord
{
    public string UserId { get; set; } = "";
    public string Username { get; set; } = "";
    public string Email { get; set; } = "";
    public string Password { get; set; } = "";
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string Address { get; set; } = "";
    public string Tel { get; set; } = "";
    public decimal ReferralBonus { get; set; }
    public int ReferralCount { get; set; }
    public HashSet<string> Devices { get; } = new();
    public List<string> Owned { get; } = new();
    public List<string> Cart { get; } = new();
    public List<string> Saved { get; } = new();

    public object Public() => new { userId = UserId, email = Email, username = Username };
}

record PendingCode(int Code, string? DeviceId, bool Reset);

class Store
{
    /// <summary>The basic membership's device limit.</summary>
    public const int DeviceAccess = 2;

    public List<BookRecord> Books { get; set; } = new();
    public List<VideoRecord> Videos { get; set; } = new();
    public ConcurrentDictionary<string, UserRecord> Users { get; } = new();
    public ConcurrentDictionary<string, string> Tokens { get; } = new();
    private readonly ConcurrentDictionary<string, PendingCode> _codes = new();

    public static Store Load(string path)
    {
        using var doc = JsonDocument.Parse(File.ReadAllText(path));
        var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        var store = new Store
        {
            Books = doc.RootElement.GetProperty("books").Deserialize<List<BookRecord>>(options)!,
            Videos = doc.RootElement.GetProperty("videos").Deserialize<List<VideoRecord>>(options)!
        };
        foreach (var user in doc.RootElement.GetProperty("users").Deserialize<List<UserRecord>>(options)!)
            store.Users[user.UserId] = user;
        return store;
    }

    public BookRecord? Book(string id) => Books.FirstOrDefault(b => b.Id == id);

    public UserRecord? FindUser(string name) => Users.Values.FirstOrDefault(u =>
        string.Equals(u.Username, name, StringComparison.OrdinalIgnoreCase) || string.Equals(u.Email, name, StringComparison.OrdinalIgnoreCase));

    public object SignIn(UserRecord user, string message)
    {
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
        Tokens[token] = user.UserId;
        return new { message, token, user = user.Public() };
    }

    /// <summary>Seven digits with no leading zero: the client sends the code as a number.</summary>
    public void SendCode(UserRecord user, string? deviceId, string purpose, bool reset = false)
    {
        var code = RandomNumberGenerator.GetInt32(1_000_000, 10_000_000);
        _codes[Key(user, reset)] = new PendingCode(code, deviceId, reset);
        Console.WriteLine($"One-time code for {user.Username} ({purpose}): {code}");
    }

    public bool Resend(UserRecord user, bool reset)
    {
        if (!_codes.TryGetValue(Key(user, reset), out var pending)) return false;
        SendCode(user, pending.DeviceId, reset ? "device reset" : "sign-in", reset);
        return true;
    }

    public bool CheckCode(UserRecord user, int code, string? deviceId, bool reset)
    {
        if (!_codes.TryGetValue(Key(user, reset), out var pending) || pending.Code != code) return false;
        if (!reset && pending.DeviceId != deviceId) return false;
        _codes.TryRemove(Key(user, reset), out _);
        return true;
    }

    private static string Key(UserRecord user, bool reset) => (reset ? "reset:" : "otp:") + user.UserId;
}
