using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using NUnit.Framework;

namespace quavoTor.Plugins.WebCredits
{
    public class WebCreditsTests
    {
        [TestCase(200, "<p>Credits</p>", "General Credits About ")]
        [TestCase(404, "HTTP Error 404 - File or directory not found.", "General About ")]
        public void AddsCreditsTabUnlessPageIsNotFound(int status, string page, string expected)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://credits.example/");
            listener.Start();
            // Only one request is answered; a second fetch would get no reply.
            listener.BeginGetContext(delegate(IAsyncResult result)
            {
                HttpListenerResponse response = listener.EndGetContext(result).Response;
                response.StatusCode = status;
                // Disposing the writer closes the output stream, which sends the response.
                using (StreamWriter writer = new StreamWriter(response.OutputStream))
                    writer.Write(page);
            }, null);
            TabControl tabs = new TabControl();
            tabs.TabPages.Add("General");
            tabs.TabPages.Add("About");

            new WebCredits("bin", new Form(), tabs);
            DateTime end = DateTime.Now.AddSeconds(5);
            // Pumping messages lets callbacks posted to this thread run; the 404 case, adding no
            // tab, waits all five seconds.
            while (tabs.TabPages.Count == 2 && DateTime.Now < end)
                Application.DoEvents();
            listener.Close();

            string names = "";
            foreach (TabPage tab in tabs.TabPages)
                names += tab.Text + " ";
            Assert.AreEqual(expected, names);
        }
    }
}
