using Application;
using Application.Contracts.Application.Identities.Panel;
using Application.Objects.Shared;
using Infrastructure;
using Microsoft.AspNetCore.Localization;
using Newtonsoft.Json.Serialization;
using Panel.Infrastracture.ActionFilters;
using Panel.Infrastracture.BackgroundServices;
using Panel.Infrastracture.Identities;
using Persistence;
using StandIns;

var builder = WebApplication.CreateBuilder(args);

// PostConfigure runs after every Configure, so documentationPath is already bound when it is
// resolved against the content root. A null path becomes the root itself, and an absolute path is
// kept as is by Path.Combine.
builder.Services.PostConfigure<AppConfig>(c => c.documentationPath = Path.Combine(builder.Environment.ContentRootPath, c.documentationPath ?? ""));
builder.Services.ConfigureApplicationServices(builder.Configuration);
builder.Services.ConfigureInfrastructureServices(builder.Configuration);
builder.Services.ConfigurePersistenceServices(builder.Configuration);
if (builder.Configuration.GetValue<bool>("UseStandIns"))
    builder.Services.UseStandIns(builder.Configuration);

builder.Services.AddHttpContextAccessor();
builder.Services.AddMemoryCache();
builder.Services.AddScoped<ICurrentUserContext, CurrentUserContext>();
builder.Services.AddScoped<IUserPermissionsMemoryCache, UserPermissionsMemoryCache>();

// The scheme name must match the one given to AddCookie, or sign-in cannot find a handler.
builder.Services.AddAuthentication("ASPNetCoreAuthenticationScheme")
    .AddCookie("ASPNetCoreAuthenticationScheme", options =>
    {
        options.LoginPath = "/Account/Index";
        options.AccessDeniedPath = "/Account/Index";
    });
// Session state needs an IDistributedCache, and this in-memory one is lost on restart.
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSession();

builder.Services.AddLocalization();
builder.Services.Configure<RequestLocalizationOptions>(options =>
{
    string[] cultures = ["fa-IR", "en-US"];
    options.SetDefaultCulture(cultures[0]).AddSupportedCultures(cultures).AddSupportedUICultures(cultures);
    // Only the culture cookie is read, so the query string and Accept-Language are ignored and
    // requests without the cookie get fa-IR.
    options.RequestCultureProviders = [new CookieRequestCultureProvider()];
});

// This filter runs on every controller action.
builder.Services.AddControllersWithViews(options => options.Filters.Add<CheckUserActiveStatusAsync>())
    .AddViewLocalization()
    .AddNewtonsoftJson(options => options.SerializerSettings.ContractResolver = new DefaultContractResolver());

builder.Services.AddHostedService<UpdateProvidersActiveRoutesBackgroundService>();

var app = builder.Build();

app.UseStaticFiles();
// Culture is set before routing and controllers run, so views render localized.
app.UseRequestLocalization();
app.UseRouting();
app.UseSession();
// Authentication must precede authorization, or every user is seen as anonymous.
app.UseAuthentication();
app.UseAuthorization();

// The areas route is mapped first so a URL naming an existing area matches it before the default
// route.
app.MapControllerRoute("areas", "{area:exists}/{controller=Home}/{action=Index}/{id?}");
app.MapControllerRoute("default", "{controller=Home}/{action=Index}/{id?}");

app.Run();

public partial class Program { }
