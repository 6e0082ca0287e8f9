/*
 * Registers API versioning, the navigation and right services as singletons, controllers and JWT
 * bearer authentication, then maps controller routes and runs the app.
 */
using GALREVAN.Identity.Business;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApiVersioning()
    .AddSingleton<INavigationService, NavigationService>()
    .AddSingleton<IRightService, RightService>()
    .AddControllers();
builder.Services.AddAuthentication().AddJwtBearer();
var app = builder.Build();
app.MapControllers();
app.Run();
