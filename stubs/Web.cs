// Stands in for the Peachpie runtime's web bridge (package Peachpie.AspNetCore.Web), which no registry
// here serves: an ASP.NET Core middleware that answers NAME.php with the script compiled from NAME.php.
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Pchp.Core;
using Pchp.Core.Reflection;

namespace Pchp.Core.Reflection
{
    /// <summary>A script's main routine.</summary>
    public delegate PhpValue MainDelegate(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self);

    public static class ScriptsMap
    {
        /// <summary>The main routine of each [Script] class of the assembly, by the script's path.</summary>
        public static Dictionary<string, MainDelegate> Load(Assembly assembly) => assembly.GetTypes()
            .Where(type => type.GetCustomAttribute<ScriptAttribute>() != null)
            .ToDictionary(type => type.GetCustomAttribute<ScriptAttribute>().Path, type => type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Select(method => (MainDelegate)Delegate.CreateDelegate(typeof(MainDelegate), method, throwOnBindFailure: false))
                .Single(main => main != null));
    }
}

namespace Peachpie.AspNetCore.Web
{
    public static class PhpApplicationBuilderExtensions
    {
        /// <summary>
        /// Answers NAME.php, and / with index.php, by running the script of the app's assembly: $_POST from
        /// the posted form, and what the script printed as UTF-8 HTML. Other requests go on to the next middleware.
        /// </summary>
        public static IApplicationBuilder UsePhp(this IApplicationBuilder app)
        {
            var environment = app.ApplicationServices.GetRequiredService<IWebHostEnvironment>();
            var scripts = ScriptsMap.Load(Assembly.Load(environment.ApplicationName));
            return app.Use(async (http, next) =>
            {
                var path = http.Request.Path.Value == "/" ? "index.php" : http.Request.Path.Value.TrimStart('/');
                if (!scripts.TryGetValue(path, out var main))
                {
                    await next(http);
                    return;
                }
                var ctx = new Context(http);
                if (http.Request.HasFormContentType)
                {
                    // Of a field posted more than once, PHP keeps the last value.
                    foreach (var (name, values) in await http.Request.ReadFormAsync()) ctx.Post.SetItemValue(name, values[^1]);
                }
                try
                {
                    main(ctx, new PhpArray(), null, default);
                }
                catch (ScriptDiedException died)
                {
                    // exit("message") prints the message; exit() and exit(status) print nothing.
                    if (died.Status.Value is string) ctx.Echo(died.Status);
                }
                finally
                {
                    ctx.Resources.ForEach(resource => resource.Dispose());
                }
                http.Response.ContentType = "text/html; charset=UTF-8";
                await http.Response.WriteAsync(ctx.Output, Encoding.UTF8);
            });
        }
    }
}
