/*
 * Hosts the app in memory once per test collection on a fresh PostgreSQL database and hands out
 * HTTP clients that carry signed tokens. Client ids come from a shared counter, and tokens are
 * signed with the Jwt settings the app itself loads. Read unwraps a successful JSON reply.
 * Disposal drops the database before the factory goes.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Model;

namespace ClientServer.Tests
{
    /// <summary>
    /// The real start on a database of its own, dropped at the end; each test takes its own client id.
    /// </summary>
    public class WebFixture : IDisposable
    {
        /// <summary>
        /// Incremented atomically before each use, so the first id is 101 and parallel callers
        /// never share one.
        /// </summary>
        private static int lastClientId = 100;
        public WebApplicationFactory<Program> Factory { get; }

        public WebFixture()
        {
            var connection = Environment.GetEnvironmentVariable("ConnectionStrings__DefaultConnection")
                ?? "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres";
            // A GUID-named database per fixture keeps runs apart on the same server;
            // UseDevelopmentStorage=true points blob storage at the local emulator.
            Factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.UseSetting(
                "ConnectionStrings:DefaultConnection", connection + $";Database=clientserver_test_{Guid.NewGuid():N}")
                .UseSetting("ConnectionStrings:AzureConnectionString", "UseDevelopmentStorage=true"));
        }

        public int NewClientId() => Interlocked.Increment(ref lastClientId);

        /// <summary>A client whose requests carry a token for that client and those permissions.</summary>
        public HttpClient Client(int clientId, params string[] permissions)
        {
            // Issuer, audience and key come from the app's own configuration, so the token carries
            // the same settings the app loads.
            var jwt = Factory.Services.GetRequiredService<IConfiguration>().GetSection("Jwt");
            var claims = new List<Claim> { new("ClientId", clientId.ToString()), new(ClaimTypes.NameIdentifier, "user-" + clientId) };
            // One Permission claim per entry; none are added when the list is empty.
            claims.AddRange(permissions.Select(p => new Claim("Permission", p)));
            var token = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(claims),
                Issuer = jwt["Issuer"],
                Audience = jwt["Audience"],
                SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt["Key"])), SecurityAlgorithms.HmacSha256)
            });
            var client = Factory.CreateClient();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return client;
        }

        public void Dispose()
        {
            // This must run before Factory.Dispose, since deleting the database needs the app's
            // DbContext.
            using (var scope = Factory.Services.CreateScope())
                scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Database.EnsureDeleted();
            Factory.Dispose();
        }
    }

    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebFixture> { }

    public static class HttpExtensions
    {
        public static async Task<T> Read<T>(this Task<HttpResponseMessage> request)
        {
            var response = await request;
            // Any non-2xx status throws HttpRequestException before the body is parsed.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<T>();
        }
    }
}
