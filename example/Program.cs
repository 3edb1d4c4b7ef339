/*
 * Hosts the example: registers interactive server Razor components and Fluent UI services, then
 * serves App with antiforgery and static assets.
 */
using Microsoft.FluentUI.AspNetCore.Components;
using Ralremex.FluentUI.Blazor.Example;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddFluentUIComponents();

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
