/*
 * Serves static files first, then passes other requests to the compiled PHP scripts.
 */
using Microsoft.AspNetCore.Builder;
using Peachpie.AspNetCore.Web;

var app = WebApplication.CreateBuilder(args).Build();
app.UseStaticFiles();
app.UsePhp();
app.Run();
