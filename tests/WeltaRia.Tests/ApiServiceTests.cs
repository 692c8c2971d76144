/*
 * Checks how ApiService turns server answers into results: the stub's demo account, a wrong
 * password, a 500 response with an HTML body, and an address where nothing answers. In the last
 * two cases, every call tested gives "Unexpected error occurred". FakeServer overrides the stub's
 * responses only for the lifetime of its using scope.
 */
using WeltaRia.Model.DTOs;
using WeltaRia.Repo;
using HttpStatusCode2 = WeltaRia.Model.Response.HttpStatusCode;

namespace WeltaRia.Tests
{
    public class ApiServiceTests
    {
        public ApiServiceTests() => Server.Start();

        /// <summary>
        /// A new GUID on each call means the server always sees an unknown device for the demo
        /// user.
        /// </summary>
        private static LoginDto Demo(string password) => new LoginDto { Username = "demo", Password = password, DeviceId = Guid.NewGuid().ToString() };

        [Fact]
        public void Login_NewDevice_AsksForTheOneTimeCode() => Ui.Run(async () =>
        {
            var res = await new ApiService().LoginUser(Demo("password123"));
            Assert.Equal(HttpStatusCode2.Created, res.StatusCode);
            Assert.Equal("u1", res.User!.UserId);
            // A new device gets status Created and the user id, but no token until the one-time
            // code is given.
            Assert.Null(res.Token);
        });

        [Fact]
        public void Login_Rejected_GivesTheServersMessage() => Ui.Run(async () =>
        {
            var res = await new ApiService().LoginUser(Demo("wrong"));
            Assert.Equal("Invalid username or password", res.Message);
        });

        [Fact]
        public void ServerError_GivesTheGenericMessage() => Ui.Run(async () =>
        {
            using var fake = new FakeServer(500, "<html>boom</html>");
            var api = new ApiService();
            var login = await api.LoginUser(Demo("password123"));
            Assert.Equal(HttpStatusCode2.ServerError, login.StatusCode);
            Assert.Equal("Unexpected error occurred", login.Message);
            Assert.Equal("Unexpected error occurred", (await api.CheckEmail("a@b.c"))!.Message);
        });

        [Fact]
        public void UnreachableServer_GivesTheGenericMessage() => Ui.Run(async () =>
        {
            using var fake = new FakeServer(200, "{}");
            // Redirects the API to port 1 on loopback, where no server is expected to listen, so
            // the request fails to connect.
            FakeServer.PointApiAt("http://127.0.0.1:1/api");
            var api = new ApiService();
            Assert.Equal("Unexpected error occurred", (await api.LoginUser(Demo("password123"))).Message);
            Assert.Equal("Unexpected error occurred", (await api.Logout(new LogoutDto()))!.Message);
        });
    }
}
