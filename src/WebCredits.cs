using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using quavoTor.SDK;

namespace quavoTor.Plugins.WebCredits
{
    public sealed class WebCredits : Plugin.Internal
    {
        // Properties
        public override string ID
        {
            get { return "Web Credits"; }
        }

        public override string Company
        {
            get { return "Sample Software Inc."; }
        }

        public override string Copyright
        {
            get { return "Copyright © 2008 Sample Software Inc."; }
        }

        public override string Description
        {
            get { return "Displays the Web Credits tab on the Control Panel."; }
        }

        public override string Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Represents the webbrowser internally used for the webcredits tab page.
        /// </summary>
        private WebBrowser _wBrowser;

        /// <summary>
        /// Local constant string representing the web address shown by default on the web credits tab page.
        /// </summary>
        private const string DEFAULTADDRESS = "http://credits.example/credits.html";

        /// <summary>
        /// Constructor of this plug-in.
        /// </summary>
        /// <param name="path">Represents the path where the plug-in is located.</param>
        /// <param name="owner">Represents the Control Panel to which to add controls.</param>
        /// <param name="tabs">Represents the main TabControl of the Active Window.</param>
        public WebCredits(string path, Form owner, TabControl tabs)
            : base(path, owner, tabs)
        {
            // Any failure while building the browser is swallowed, so the plug-in loads without a
            // Credits tab and without an error.
            try
            {
                // Create and initialize web browser control.
                _wBrowser = new WebBrowser();
                _wBrowser.Dock = DockStyle.Fill;
                // Navigate runs before the restricting settings are applied and before the handler
                // is attached. The page loads asynchronously, so DocumentCompleted is only raised
                // after the constructor returns.
                _wBrowser.Navigate(DEFAULTADDRESS);
                _wBrowser.ScriptErrorsSuppressed = true;
                _wBrowser.AllowWebBrowserDrop = false;
                // With AllowNavigation false, links on the loaded page cannot move the browser to
                // other pages. The navigation queued just above still runs.
                _wBrowser.AllowNavigation = false;
                _wBrowser.WebBrowserShortcutsEnabled = false;

                // Add the tab page once the web credits page has been loaded.
                _wBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(_wBrowser_DocumentCompleted);
            }
            catch { /* Do nothing. */ }
        }

        /// <summary>
        /// Event handler for completed webpages such as the one that contains the web credits page.
        /// </summary>
        private void _wBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // If the web browser was not created or is already shown, don't bother at all.
            if (_wBrowser == null || _wBrowser.Parent != null)
                return;

            // If the web credits page contains "HTTP Error 404" display nothing.
            if (_wBrowser.Document == null || _wBrowser.Document.Body == null || _wBrowser.Document.Body.InnerHtml.Contains("HTTP Error 404"))
                return;

            // Create a new tab page.
            System.Windows.Forms.TabPage tabPage = new System.Windows.Forms.TabPage("Credits");
            tabPage.UseVisualStyleBackColor = true;
            // Uses the Control Panel's font so the new tab matches the surrounding controls.
            tabPage.Font = Owner.Font;
            tabPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // Adding the browser to the page reparents it, so the browser is shown only on the
            // Credits tab.
            tabPage.Controls.Add(_wBrowser);

            // Display the web credits tab in the Informer.
            MainTabControl.TabPages.Insert(MainTabControl.TabPages.Count - 1, tabPage);
        }
    }
}
