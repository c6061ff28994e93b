using System.Reflection;
using System.Text;
using System.Text.Json.Serialization.Metadata;
using ClientServer.Middlewares;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Model;

// The base controller keeps uploads and reports under the working directory's wwwroot, so the
// static files are served from there.
// Dates are kept as the client gives them, without a time zone.
AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);

var webRoot = Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "wwwroot")).FullName;
var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, WebRootPath = webRoot });

// Some actions answer BadRequest(exception): System.Text.Json cannot write its TargetSite, so it is left out.
builder.Services.AddControllers().AddJsonOptions(o => o.JsonSerializerOptions.TypeInfoResolver = new DefaultJsonTypeInfoResolver
{
    Modifiers = { t => t.Properties.Where(p => p.PropertyType == typeof(MethodBase)).ToList().ForEach(p => p.ShouldSerialize = (_, _) => false) }
});
builder.Services.AddDIService();
builder.Services.AddAutoMapper(cfg => cfg.AddProfile<MappingProfile>());
builder.Services.AddDbContext<ApplicationDbContext>(options =>
    options.UseNpgsql(builder.Configuration.GetConnectionString("DefaultConnection")));

var jwt = builder.Configuration.GetSection("Jwt");
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
    .AddJwtBearer(options => options.TokenValidationParameters = new TokenValidationParameters
    {
        ValidIssuer = jwt["Issuer"],
        ValidAudience = jwt["Audience"],
        IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt["Key"]))
    });

var app = builder.Build();

using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().CreateDatabase();

app.UseStaticFiles();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();

app.Run();

public partial class Program { }
