// Stand-in for the Essential Objects browser component (EO.WebBrowser and EO.WinForm), which no
// package registry serves and which runs on Windows only. It renders nothing and runs no script:
// the WebView reads the page it is told to load, shows the page's address in its control and
// writes each script call it gets to standard output. CallScriptFunction plays the page's side.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace EO.WebBrowser
{
    public static class Runtime
    {
        /// <summary>
        /// The last key handed to AddLicense; nothing checks it.
        /// </summary>
        public static string LicenseKey { get; private set; }

        public static void AddLicense(string licenseKey)
        {
            LicenseKey = licenseKey;
        }
    }

    public class ScriptFunctionArgs : EventArgs
    {
        public ScriptFunctionArgs(object[] arguments)
        {
            Arguments = arguments;
        }

        public object[] Arguments { get; private set; }
    }

    public delegate void ScriptFunctionHandler(object sender, ScriptFunctionArgs e);

    public class WebView
    {
        private readonly Dictionary<string, ScriptFunctionHandler> _scriptFunctions = new Dictionary<string, ScriptFunctionHandler>();

        internal Control Host { get; set; }

        public string Url { get; private set; }

        public void RegisterScriptFunction(string name, ScriptFunctionHandler handler)
        {
            _scriptFunctions[name] = handler;
        }

        /// <summary>
        /// Loads a file URL; a page that can't be read throws.
        /// </summary>
        public void LoadUrl(string url)
        {
            File.ReadAllText(new Uri(url).LocalPath);
            Url = url;
            Host.Text = url;
            Console.WriteLine("page loaded: " + url);
        }

        public void EvalScript(string script)
        {
            Console.WriteLine("script: " + script);
        }

        public void Destroy()
        {
            _scriptFunctions.Clear();
            Url = null;
            Host.Text = string.Empty;
        }

        /// <summary>
        /// The page's side: calls a registered script function as the page's script would.
        /// </summary>
        public void CallScriptFunction(string name, params object[] arguments)
        {
            _scriptFunctions[name](this, new ScriptFunctionArgs(arguments));
        }
    }
}

namespace EO.WinForm
{
    /// <summary>
    /// The control that holds a WebView; it shows the address of the loaded page.
    /// </summary>
    public class WebControl : System.Windows.Forms.Label
    {
        private EO.WebBrowser.WebView _webView;

        public EO.WebBrowser.WebView WebView
        {
            get { return _webView; }
            set
            {
                _webView = value;
                _webView.Host = this;
            }
        }
    }
}
