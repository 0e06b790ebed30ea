// Does Windows Installer's part for 012: copies the service's appsettings.json into an install folder,
// runs the deferred ConfigureService custom action with PORTNUMBER and INSTALLFOLDER, prints the result.
// Usage: dotnet run --project stubs/WixToolset.Dtf/example -- <appsettings.json> <port>
using RENBEBEX.MPService.Configuration;
using WixToolset.Dtf.WindowsInstaller;

string source = args.Length > 0 ? args[0] : "RENBEBEX.MPService/appsettings.json";
string port = args.Length > 1 ? args[1] : "5123";

string installFolder = Path.Combine(Path.GetTempPath(), "RENBEBEX.MPService.Install");
Directory.CreateDirectory(installFolder);
File.Copy(source, Path.Combine(installFolder, "appsettings.json"), true);

var session = new Session(new CustomActionData($"PORTNUMBER={port};INSTALLFOLDER={installFolder}"), Console.Out);
ActionResult result = CustomActions.ConfigureService(session);

Console.WriteLine($"ConfigureService: {result}");
return result == ActionResult.Success ? 0 : 1;
