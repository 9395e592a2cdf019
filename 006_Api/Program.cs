using Api.BackgroundServices;
using Api.Filters;
using Api.Identities;
using Application;
using Application.Contracts.Application.Identities.Api;
using Application.Contracts.Application.Identities.Panel;
using Application.Objects.Shared;
using Infrastructure;
using Infrastructure.Identities;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using Persistence;
using StandIns;

var builder = WebApplication.CreateBuilder(args);
// The Application registers the Panel's handlers too; their Panel-only services are not in this host.
builder.Host.UseDefaultServiceProvider(options => options.ValidateOnBuild = false);

builder.Services.ConfigureApplicationServices(builder.Configuration);
builder.Services.ConfigureInfrastructureServices(builder.Configuration);
builder.Services.ConfigurePersistenceServices(builder.Configuration);
// UseStandIns must come after the persistence registration, because it removes that DbContext and
// Mongo repository registration and adds its own in their place.
if (builder.Configuration.GetValue<bool>("UseStandIns"))
    builder.Services.UseStandIns(builder.Configuration);

builder.Services.AddHttpContextAccessor();
builder.Services.AddScoped<ICurrentClientUserContext, CurrentClientUserContext>();
// Panel handlers get SystemUserContext here, and it throws if they ask for a user id or group.
builder.Services.AddScoped<ICurrentUserContext, SystemUserContext>();

builder.Services.AddControllers(options => options.Filters.Add<ApiExceptionFilter>()).AddNewtonsoftJson();
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme).AddJwtBearer();
// Tokens are checked only against the signing key, not issuer or audience. The key is built by
// ClientJwtTokenGenerator.SigningKey from AppConfig's jwtTokenKey when the options are first
// created.
builder.Services.AddOptions<JwtBearerOptions>(JwtBearerDefaults.AuthenticationScheme)
    .Configure<IOptions<AppConfig>>((options, appConfig) => options.TokenValidationParameters = new TokenValidationParameters
    {
        ValidateIssuer = false,
        ValidateAudience = false,
        IssuerSigningKey = ClientJwtTokenGenerator.SigningKey(appConfig.Value.jwtTokenKey)
    });
builder.Services.AddAuthorization();
// The Panel's flight search page calls this service from the browser.
builder.Services.AddCors();

builder.Services.AddHostedService<VerifyRequestsBackgroundService>();
builder.Services.AddHostedService<UpdateProvidersApiKeyBackgroundService>();

var app = builder.Build();

// The posted body stays readable for the provider search error log.
app.Use((context, next) =>
{
    context.Request.EnableBuffering();
    return next();
});
app.UseCors(policy => policy.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod());
// Authentication has to run before authorization, so that authorization sees the user taken from
// the bearer token.
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();

app.Run();

public partial class Program { }
