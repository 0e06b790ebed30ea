using System.Collections;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using Xunit;

namespace RENBEBEX.Tests.Passthrough;

public class PageResourceTests
{
    /// <summary>The WPF program's built assembly (net10.0-windows, so read from its output folder rather than referenced).</summary>
    private static string Built([CallerFilePath] string here = "") =>
        Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "..", "RENBEBEX.Passthrough", "bin", "Debug", "net10.0-windows", "RENBEBEX.Passthrough.dll"));

    [Fact]
    public void StartupUri_NamesPageAtRootOfGResources()
    {
        Assembly assembly = Assembly.LoadFile(Built());
        using var reader = new ResourceReader(assembly.GetManifestResourceStream("RENBEBEX.Passthrough.g.resources"));
        var names = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();

        // App.cs: StartupUri = "MainWindow.xaml", which WPF looks up as mainwindow.baml
        Assert.Contains("mainwindow.baml", names);
    }
}
