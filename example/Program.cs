/*
 * Prints each catalog route for the slug argument and each setting route for the key argument,
 * then prints a registration request through its ToString and as JSON with web defaults.
 */
using System.Text.Json;
using Demuxer.Sdk.AppCatalog.Contracts;

// Usage: dotnet run --project example -- "<slug>" "<setting key>"
var slug = args.ElementAtOrDefault(0)!;
var key = args.ElementAtOrDefault(1)!;

// A missing argument becomes null, which the route builders reject by throwing.
Console.WriteLine(AppRoutes.Of(slug));
Console.WriteLine(AppRoutes.ConnectionOf(slug));
Console.WriteLine(AppRoutes.NameOf(slug));
Console.WriteLine(AppRoutes.ArchiveOf(slug));
Console.WriteLine(AppRoutes.ReadinessOf(slug));
Console.WriteLine(SettingRoutes.ValueOf(key));
Console.WriteLine(SettingRoutes.ProbeOf(key));

var request = new RegisterAppRequest
{
    Slug = slug,
    ConnectionString = "Host=localhost;Database=catalog;Password=secret",
};
Console.WriteLine(request);
Console.WriteLine(JsonSerializer.Serialize(request, new JsonSerializerOptions(JsonSerializerDefaults.Web)));
