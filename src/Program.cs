/*
 * Serves PDFs built by BollettinoPA.Create: GET /health answers plain text, GET / renders built-in
 * example data, and POST / renders posted data.
 */
using BollettiniPA;
using Microsoft.AspNetCore.HttpOverrides;

var builder = WebApplication.CreateBuilder(args);
builder.Services.Configure<ForwardedHeadersOptions>(opts =>
{
    // Only client address and scheme are taken from proxy headers.
    opts.ForwardedHeaders = ForwardedHeaders.XForwardedFor | ForwardedHeaders.XForwardedProto;
});
var app = builder.Build();

//Health check generico
app.MapGet("/health", (HttpContext ctx, IConfiguration config) =>
{
    return Results.Text("online");
});

//Health check specifico, verifica anche il pdf creation
app.MapGet("/", (HttpContext ctx, IConfiguration config) =>
{
    var auth = config.GetValue<string?>("Auth");
    // Passes only when the Authorization header exactly matches the configured "Auth" value; a
    // failure still returns a plain-text success response, not an error status.
    if (!ctx.Request.Headers.Authorization.Equals(auth))
        return Results.Text("Auth missing");

    var pdf = BollettinoPA.Create(BollettinoPAData.GetExample());
    return Results.Bytes(pdf, "application/pdf");
});

//Definisco la funzione che risponde ai caller
app.MapPost("/", (HttpContext ctx, IConfiguration config, BollettinoPAData data) =>
{
    var auth = config.GetValue<string?>("Auth");
    if (!ctx.Request.Headers.Authorization.Equals(auth))
        return Results.Text("Auth missing");

    var pdf = BollettinoPA.Create(data);
    return Results.Bytes(pdf, "application/pdf");
});

app.UseForwardedHeaders();

app.Run();
