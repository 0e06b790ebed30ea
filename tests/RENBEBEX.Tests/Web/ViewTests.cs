/*
 * Checks the compiled Razor views through the started web app. Each controller action's source is
 * read back through the assembly's portable PDB, and a regular expression matches the View and
 * PartialView calls in it to get the view names. Each name must then be found by the app's own
 * view engine. A second test renders the sign-in view through a ViewResult and checks its form and
 * antiforgery token.
 */
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.PrinoNex.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Security;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// The compiled views, found and rendered by the started app (the class name ends in StartTests: it runs with
    /// the start tests, in their own process).
    /// </summary>
    public class ViewStartTests
    {
        /// <summary>
        /// The web project's folder, five levels up from the test output folder; source paths taken
        /// from the PDB are joined onto it.
        /// </summary>
        private static readonly string Part = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "RENBEBEX.PrinoNex"));

        // View("Name"), View(nameof(Name)), View($"{nameof(Name)}"), View(variable, ...), View(model) and View().
        private static readonly Regex ViewCall = new(@"\b(?<kind>PartialView|View)\(\s*(?:""(?<name>[^""]+)""|\$?""?\{?nameof\((?<name>\w+)\)|(?<variable>\w+)\s*[,)])?");

        [Fact]
        public void EveryViewOfACompiledAction_IsFoundByTheAppsViewEngine()
        {
            IServiceProvider services = StartedWebApp.Server.Services;
            var engine = services.GetRequiredService<IRazorViewEngine>();
            // The symbols sit beside the web assembly, with the same name and a .pdb extension.
            using var pdb = MetadataReaderProvider.FromPortablePdbStream(File.OpenRead(Path.ChangeExtension(typeof(Program).Assembly.Location, ".pdb")));
            MetadataReader reader = pdb.GetMetadataReader();

            // When several actions in one controller and area return the same view name, that view
            // is checked once.
            var views = services.GetRequiredService<IActionDescriptorCollectionProvider>().ActionDescriptors.Items.OfType<ControllerActionDescriptor>()
                .SelectMany(action => ViewsOf(action, reader).Select(view => (action, view.Name, view.IsMainPage)))
                .DistinctBy(v => (v.action.ControllerName, Area(v.action), v.Name, v.IsMainPage)).ToList();
            var missing = views.Where(v =>
                {
                    // The route values come from the action, so FindView searches that
                    // controller's and area's folders.
                    var context = new ActionContext(new DefaultHttpContext { RequestServices = services }, new RouteData(new RouteValueDictionary(v.action.RouteValues)), v.action);
                    // as the view result executors look up: a path first, else the name in the controller's and the shared folders
                    return !engine.GetView(null, v.Name, v.IsMainPage).Success && !engine.FindView(context, v.Name, v.IsMainPage).Success;
                })
                .Select(v => $"{Area(v.action)}/{v.action.ControllerName}: {v.Name}").ToList();

            // Guards the discovery itself: if no source were read or no call matched, zero views
            // would make the missing check pass.
            Assert.True(views.Count > 50, $"{views.Count} views");
            Assert.True(missing.Count == 0, $"{missing.Count} of {views.Count} views not found:\n" + string.Join("\n", missing));
        }

        [Fact]
        public async Task SignInPage_RendersItsFormWithTheAntiforgeryToken()
        {
            using IServiceScope scope = StartedWebApp.Server.Services.CreateScope();
            var http = new DefaultHttpContext { RequestServices = scope.ServiceProvider };
            // A readable body, so the rendered page can be taken back out as text.
            http.Response.Body = new MemoryStream();
            // The SignIn Index action supplies the route values that the view lookup searches by.
            var action = scope.ServiceProvider.GetRequiredService<IActionDescriptorCollectionProvider>().ActionDescriptors.Items.OfType<ControllerActionDescriptor>()
                .First(a => a.ControllerName == "SignIn" && a.ActionName == "Index");
            var result = new ViewResult
            {
                ViewName = "IndexAsync",
                ViewData = new ViewDataDictionary(scope.ServiceProvider.GetRequiredService<IModelMetadataProvider>(), new ModelStateDictionary())
                {
                    Model = new SignInViewModel { Languages = [], SelectedLanguage = "en-GB", ShowMultipleSignIns = true }
                }
            };

            await result.ExecuteResultAsync(new ActionContext(http, new RouteData(new RouteValueDictionary(action.RouteValues)), action));

            string page = System.Text.Encoding.UTF8.GetString(((MemoryStream)http.Response.Body).ToArray());
            Assert.Matches("<form [^>]*method=\"post\"", page);
            Assert.Contains("name=\"Username\"", page);
            Assert.Contains("name=\"Password\"", page);
            // The hidden token must carry a non-empty value, not just be present.
            Assert.Matches("name=\"__RequestVerificationToken\" type=\"hidden\" value=\"[^\"]+\"", page);
        }

        private static string Area(ActionDescriptor action) => action.RouteValues.TryGetValue("area", out string area) ? area : null;

        /// <summary>
        /// The views the action's source returns: the named view, the names a variable is set to in the action, else the
        /// action's own name (as MVC names it, without the Async suffix).
        /// </summary>
        private static IEnumerable<(string Name, bool IsMainPage)> ViewsOf(ControllerActionDescriptor action, MetadataReader pdb)
        {
            string body = SourceOf(action.MethodInfo, pdb);
            foreach (Match call in ViewCall.Matches(body))
            {
                bool isMainPage = call.Groups["kind"].Value == "View";
                // A literal or nameof gives the name itself. A variable gives each string literal
                // assigned to it in the body, so var view = "Edit"; return View(view, m); yields
                // Edit. View(model) with no such assignment, and View(), give none.
                var names = call.Groups["name"].Success ? [call.Groups["name"].Value]
                    : call.Groups["variable"].Success ? Regex.Matches(body, $@"\b{call.Groups["variable"].Value}\s*=\s*""([^""]+)""\s*;").Select(a => a.Groups[1].Value).ToList()
                    : new List<string>();
                // With no name found, the action's own name stands for the view, once per call.
                foreach (string name in names.DefaultIfEmpty(action.ActionName))
                    yield return (name, isMainPage);
            }
        }

        /// <summary>The action's source lines, found through the assembly's debug symbols (an async action's body is its state machine's).</summary>
        private static string SourceOf(MethodInfo method, MetadataReader pdb)
        {
            // Methods outside the web assembly have no entry in this PDB, so they give no source,
            // no calls and no views.
            if (method.Module != typeof(Program).Module) return "";
            // For an async action the code lives in its state machine's MoveNext, and that
            // method's token is the one holding the sequence points.
            MethodInfo body = method.GetCustomAttribute<StateMachineAttribute>()?.StateMachineType.GetMethod("MoveNext", BindingFlags.Instance | BindingFlags.NonPublic) ?? method;
            // Hidden points carry no real line numbers.
            var points = pdb.GetMethodDebugInformation(MetadataTokens.MethodDefinitionHandle(body.MetadataToken)).GetSequencePoints().Where(p => !p.IsHidden).ToList();
            if (points.Count == 0) return "";
            string document = pdb.GetString(pdb.GetDocument(points[0].Document).Name).Replace('\\', '/');
            // The path is cut after the web project's folder name:
            // .../RENBEBEX.PrinoNex/src/Controllers/HomeController.cs gives
            // src/Controllers/HomeController.cs under Part.
            string file = Path.Combine(Part, document[(document.IndexOf("RENBEBEX.PrinoNex/src/") + "RENBEBEX.PrinoNex/".Length)..]);
            return string.Join("\n", File.ReadLines(file).Skip(points.Min(p => p.StartLine) - 1).Take(points.Max(p => p.EndLine) - points.Min(p => p.StartLine) + 1));
        }
    }
}
