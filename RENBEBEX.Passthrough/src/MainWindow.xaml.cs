/*
 * Shows a maximized WebView2 window whose target comes from command-line flags. The constructor
 * parses the flags into a dictionary and, if --version is given, reports the WebView2 install.
 * OnContentRendered then creates the browser environment, restricts its settings and opens --url,
 * either as a form POST built from --post or as a plain navigation. A culture taken from the URL
 * is stored in the same dictionary and set as the Accept-Language header on each request once
 * initialization succeeds.
 */
using System.Linq;

namespace RENBEBEX.Passthrough;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "WindowState assignment at end of constructor")]
public partial class MainWindow : System.Windows.Window, System.IDisposable
{
    /// <summary>
    /// Maps flag names, with leading dashes removed, to their values, plus a derived "culture"
    /// entry. Rendering and the request handler both read it.
    /// </summary>
    private readonly System.Collections.Generic.IDictionary<string, string> _args;
    /// <summary>
    /// Held as a field rather than a local so the POST body outlives OnContentRendered. It is
    /// released in Dispose.
    /// </summary>
    private System.IO.MemoryStream? _postStream;
	private bool _disposed = false;

	public MainWindow()
    {
        InitializeComponent();
        // Subscribed before initialization starts, so the handler sees the completion raised by
        // EnsureCoreWebView2Async in OnContentRendered.
        webView.CoreWebView2InitializationCompleted += CoreWebView2_InitializationCompleted;

        _args = ParseArguments();

        // The version report does not stop startup; the window still goes on to load --url.
        if (_args.ContainsKey("version"))
        {
            InstallInfo installInfo = WebView2Install.GetInfo();

            if (string.IsNullOrWhiteSpace(installInfo.Version))
            {
                _ = System.Windows.MessageBox.Show("Webview2 component does not appear to be installed");
            }
            else
            {
                var message = new System.Text.StringBuilder();
                _ = message.AppendLine(System.Globalization.CultureInfo.InvariantCulture, $"WebView2 Version: {installInfo.Version}");
                _ = message.AppendLine(System.Globalization.CultureInfo.InvariantCulture, $"WebView2 Install Type: {installInfo.InstallType.ToString()}");
                _ = System.Windows.MessageBox.Show(message.ToString());
            }
        }

        WindowState = System.Windows.WindowState.Maximized;
    }

    protected override async void OnContentRendered(System.EventArgs e)
    {
        base.OnContentRendered(e);

        // Browser user data goes in a fixed subfolder of the roaming application-data folder, so
        // it persists between runs.
        string browserFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),@"Monitor-Pro\passthrough");


        // ConfigureAwait(true) resumes on the UI thread here, which the later webView access
        // needs.
        Microsoft.Web.WebView2.Core.CoreWebView2Environment environment = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(null, browserFolder).ConfigureAwait(true);

        await webView.EnsureCoreWebView2Async(environment).ConfigureAwait(true);

        // Blocks host objects, web messages to the host and the built-in script dialogs.
        webView.CoreWebView2.Settings.AreHostObjectsAllowed = false;
        webView.CoreWebView2.Settings.IsWebMessageEnabled = false;
        webView.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = false;

        webView.CoreWebView2.ContextMenuRequested += (object? sender, Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuRequestedEventArgs args) =>
        {
            System.Collections.Generic.IList<Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem> menuList = args.MenuItems;
            // Walks backwards so that RemoveAt does not shift items still to be visited. Only the
            // inspectElement entry survives; if it is absent, the menu ends up empty.
            for (var i = menuList.Count - 1; i >= 0; i--)
            {
                if (menuList[i].Name != "inspectElement")
                {
                    menuList.RemoveAt(i);
                }
            }
        };

        if (_args.ContainsKey("title"))
        {
            Title = _args["title"];
        }

        // With --post, the string is sent to --url as a UTF-8 urlencoded body; otherwise setting
        // Source does a plain GET.
        if (_args.ContainsKey("post"))
        {
            _postStream = GenerateStreamFromString(_args["post"]);

            Microsoft.Web.WebView2.Core.CoreWebView2WebResourceRequest resource = webView.CoreWebView2.Environment.CreateWebResourceRequest(_args["url"], "POST", _postStream, "Content-Type: application/x-www-form-urlencoded");
            webView.CoreWebView2.NavigateWithWebResourceRequest(resource);
        }
        else
        {
            webView.Source = new System.Uri(_args["url"]);
        }

    }

    private System.IO.MemoryStream GenerateStreamFromString(string value)
    {
        // A null value becomes an empty body.
        return new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(value ?? ""));
    }

    private System.Collections.Generic.IDictionary<string, string> ParseArguments()
    {
        System.Collections.Generic.IDictionary<string, string> result = new System.Collections.Generic.Dictionary<string, string>();

        var commandLineArgs = System.Environment.GetCommandLineArgs();

        // Starts at 1 because element 0 is the program path.
        for (var i = 1; i < commandLineArgs.Length; i++)
        {
            // A flag takes the next argument as its value unless there is none or it is another flag
            // (a plain switch such as --version gets an empty value); a repeated flag makes Add throw.
            var flag = commandLineArgs[i].TrimStart('-');
            var value = i + 1 < commandLineArgs.Length && !commandLineArgs[i + 1].StartsWith('-') ? commandLineArgs[++i] : string.Empty;
            result.Add(flag, value);

            // parse out culture from query string
            if (flag == "url")
            {
                // Lazily matches from "&culture=" to the next "&". For "?a=1&culture=fr-FR&b=2"
                // the match is "&culture=fr-FR&", and stripping the markers leaves "fr-FR". A
                // culture placed first after "?" or last in the string is not matched.
                var cultureMatch = System.Text.RegularExpressions.Regex.Match(value, @"&culture=(.*?)&");
                if (cultureMatch.Success)
                {
                    result.Add("culture", cultureMatch.Captures.First().Value.Replace("&culture=", string.Empty).Replace("&", string.Empty));
                }
            }
        }

        return result;
    }

    private void CoreWebView2_InitializationCompleted(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
    {
        // if culture is present in url that needs to be passed to the server then
        // use this to set the accept-language header
        if (e.IsSuccess)
        {
            // The "*" filter across all contexts routes every request, including subresources,
            // through WebResourceRequested.
            webView.CoreWebView2.AddWebResourceRequestedFilter("*", Microsoft.Web.WebView2.Core.CoreWebView2WebResourceContext.All);
            webView.CoreWebView2.WebResourceRequested += CoreWebView2_WebResourceRequested;
        }
    }

    private void CoreWebView2_WebResourceRequested(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2WebResourceRequestedEventArgs e)
    {
        // Without a culture from the URL, requests keep the browser's own Accept-Language.
        if (_args.ContainsKey("culture"))
        {
            e.Request.Headers.SetHeader("Accept-Language", _args["culture"]);
        }
    }

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
		// Calls after the first do nothing.
		if (_disposed)
		{
			return;
		}

		// The stream is released only on the explicit Dispose path, not during finalization.
		if (disposing)
		{
			_postStream?.Dispose();
			_postStream = null;
		}

		_disposed = true;
	}
}
