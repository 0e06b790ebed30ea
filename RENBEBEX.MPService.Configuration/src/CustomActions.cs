/*
 * Points the installed service at the chosen port during installation. It reads the port and
 * install folder from the custom action data, rewrites the default localhost URL in
 * appsettings.json, and fails the action if that file is absent.
 */
using System;
using System.IO;
using WixToolset.Dtf.WindowsInstaller;

namespace RENBEBEX.MPService.Configuration
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult ConfigureService(Session session)
        {
            session.Log("Begin ConfigureService");
            CustomActionData cad = session.CustomActionData;

            string newPort = cad["PORTNUMBER"];
            string installFolder = cad["INSTALLFOLDER"];
            string settingsFile = Path.Combine(installFolder, @"appsettings.json");
            if (File.Exists(settingsFile))
            {
                string appSettings = File.ReadAllText(settingsFile);
                appSettings = appSettings.Replace(@"http://localhost:5000", @"http://localhost:" + newPort);
                session.Log("New settings:");
                session.Log(appSettings);

                File.WriteAllText(settingsFile, appSettings);
                session.Log("End ConfigureService (Success)");
                return ActionResult.Success;
            }
            else
            {
                session.Log(@"appsettings file is missing");
                session.Log("End ConfigureService (Failure)");
                return ActionResult.Failure;
            }
        }
    }
}
