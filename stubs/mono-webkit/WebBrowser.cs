// Stand-in for a web engine behind Mono's WebBrowser control (MONO_BROWSER_ENGINE=webkit loads the
// assembly "mono-webkit" and creates Mono.WebKit.WebBrowser). It renders nothing (LinkPanel lists
// a page's links and forms): it loads pages (http by GET, files from disk, about:blank empty),
// raises the engine's load events on the UI thread, keeps the history and hands out a document
// that knows its URL, title and body text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private Control control;
        private Page page = new Page("about:blank", "");
        private readonly List<string> history = new List<string>();
        private int current = -1;
        // Bumped by every Go and Stop: a load whose number is no longer current is dropped.
        private int generation;

        public bool Load(IntPtr handle, int width, int height)
        {
            control = Control.FromHandle(handle);
            return control != null;
        }

        public void Shutdown() { generation++; }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        /// <summary>
        /// Render and ExecuteScript throw in this stub, where a real engine shows the given markup
        /// or runs the script.
        /// </summary>
        public void Render(byte[] data) { throw new NotSupportedException(); }
        public void Render(string html) { throw new NotSupportedException(); }
        public void Render(string html, string uri, string contentType) { throw new NotSupportedException(); }
        public void ExecuteScript(string script) { throw new NotSupportedException(); }

        public bool Initialized { get { return control != null; } }
        public IWindow Window { get { throw new NotSupportedException(); } }
        public IDocument Document { get { return (IDocument)page.Document; } }
        public bool Offline { get { return false; } set { throw new NotSupportedException(); } }
        public INavigation Navigation { get { return this; } }

        #region INavigation
        public bool CanGoBack { get { return current > 0; } }
        public bool CanGoForward { get { return current < history.Count - 1; } }
        public int HistoryCount { get { return history.Count; } }

        public bool Back()
        {
            if (!CanGoBack) return false;
            Start(history[--current], false);
            return true;
        }

        public bool Forward()
        {
            if (!CanGoForward) return false;
            Start(history[++current], false);
            return true;
        }

        /// <summary>
        /// Home and Go by history index throw here instead of navigating.
        /// </summary>
        public void Home() { throw new NotSupportedException(); }
        public void Reload() { Reload(ReloadOption.None); }
        /// <summary>
        /// The reload option is ignored: the current entry is fetched again like any load, without
        /// a new history entry.
        /// </summary>
        public void Reload(ReloadOption option) { if (current >= 0) Start(history[current], false); }
        public void Stop() { generation++; }
        public void Go(int index) { throw new NotSupportedException(); }
        public void Go(int index, bool relative) { throw new NotSupportedException(); }
        public void Go(string url)
        {
            url = Normalize(url);
            if (url != null) Start(url, true);
        }
        /// <summary>
        /// The flags are ignored.
        /// </summary>
        public void Go(string url, LoadFlags flags) { Go(url); }
        #endregion

        // "site.org/x" is taken as http, "/path" as a file; what gives no absolute URI is null
        private static string Normalize(string url)
        {
            url = (url ?? "").Trim();
            if (url.StartsWith("about:", StringComparison.OrdinalIgnoreCase)) return url;
            if (url.StartsWith("/")) return new Uri(url).AbsoluteUri;
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFile))
                return uri.AbsoluteUri;
            return Uri.TryCreate("http://" + url, UriKind.Absolute, out uri) ? uri.AbsoluteUri : null;
        }

        private void Start(string url, bool addToHistory)
        {
            int load = ++generation;
            LoadStartedEventArgs started = new LoadStartedEventArgs(url, "");
            if (LoadStarted != null) LoadStarted(this, started);
            // A Go made by the handlers (the control's Navigating) supersedes this one.
            if (load != generation) return;
            ThreadPool.QueueUserWorkItem(state =>
            {
                string html = Fetch(url);
                try
                {
                    control.BeginInvoke((MethodInvoker)(() => Finish(load, url, html, addToHistory)));
                }
                catch (InvalidOperationException)
                {
                    // The control was closed while the page loaded: nobody is left to show it
                }
            });
        }

        private void Finish(int load, string url, string html, bool addToHistory)
        {
            if (load != generation) return;
            if (addToHistory)
            {
                history.RemoveRange(current + 1, history.Count - current - 1);
                history.Add(url);
                current = history.Count - 1;
            }
            if (LoadCommited != null) LoadCommited(this, new LoadCommitedEventArgs(url));
            page = new Page(url, html);
            LinkPanel.Show(control, page, Go);
            // Progress is reported once, already complete, with no reports in between.
            if (ProgressChanged != null) ProgressChanged(this, new Mono.WebBrowser.ProgressChangedEventArgs(100, 100));
            if (LoadFinished != null) LoadFinished(this, new LoadFinishedEventArgs(url));
        }

        // The page's text; a load that fails gives an empty page
        private static string Fetch(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                if (uri.Scheme == "about") return "";
                if (uri.IsFile) return File.ReadAllText(uri.LocalPath);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), GetEncoding(response.ContentType)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (System.Exception)
            {
                // Unlike a real engine, which shows an error page, any failure here gives an empty
                // page that still raises LoadCommited and LoadFinished. Failures include a bad
                // URI, an unreadable file or an HTTP error status, which makes GetResponse throw.
                return "";
            }
        }

        private static Encoding GetEncoding(string contentType)
        {
            Match charset = Regex.Match(contentType ?? "", "charset=([\\w-]+)", RegexOptions.IgnoreCase);
            try
            {
                return charset.Success ? Encoding.GetEncoding(charset.Groups[1].Value) : Encoding.UTF8;
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }

        /// <summary>
        /// Only LoadStarted, LoadCommited, ProgressChanged and LoadFinished are ever raised. The
        /// key, mouse, focus, window, alert, status, security, context-menu and navigation-request
        /// events stay silent.
        /// </summary>
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }
}
