// Stands in for the eleven flight suppliers' web services: one route group per supplier over a shared schedule.
using Suppliers;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
Store.Load(app.Configuration, app.Environment.ContentRootPath);

Airtour.Map(app.MapGroup("/airtour"));
AirviaTech.Map(app.MapGroup("/airviatech"));
Asialuxe.Map(app.MapGroup("/asialuxe"));
BiletInfo.Map(app.MapGroup("/biletinfo"));
Charter.Map(app.MapGroup("/charter"));
Charter118.Map(app.MapGroup("/charter118"));
Leopard.Map(app.MapGroup("/leopard"));
Paximum.Map(app.MapGroup("/paximum"));
Sepehr.Map(app.MapGroup("/sepehr"));
Travelist.Map(app.MapGroup("/travelist"));
Turna.Map(app.MapGroup("/turna"));

app.Run();

public partial class Program { }
