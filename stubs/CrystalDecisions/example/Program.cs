// Calls 010's CrystalExport.ExportReport the way its COM callers do, on the Crystal stand-in, against
// SQL Server on localhost. Usage: mono CrystalExportExample.exe REPORT.rpt OUTPUT.pdf [SERVER]
using System;
using NewCrystalWrapper;

public static class Program
{
    public static int Main(string[] args)
    {
        string server = args.Length > 2 ? args[2] : "localhost";
        var export = new CrystalExport();
        export.AddParameter("StartDate", new DateTime(2026, 1, 1));
        try
        {
            export.ExportReport(args[0], "RENBEBEX", server, false, "renbebex", "<password>", args[1], CrystalExport.ExportType.PDF);
            Console.WriteLine("Exported " + args[0] + " to " + args[1]);
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine("ExportReport failed: " + ex.GetType().FullName + ": " + ex.Message);
            return 1;
        }
    }
}
