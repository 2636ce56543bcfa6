// Stand-in for the Control Panel program.
using System;
using System.Reflection;
using System.Windows.Forms;
using quavoTor.SDK;

namespace quavoTor
{
    public static class ControlPanel
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Form window = new Form();
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            tabs.TabPages.Add("General");
            tabs.TabPages.Add("About");
            window.Controls.Add(tabs);

            // Create every plug-in of each assembly named on the command line.
            foreach (string path in args)
            {
                foreach (Type type in Assembly.LoadFrom(path).GetExportedTypes())
                {
                    if (!type.IsSubclassOf(typeof(Plugin.Internal)))
                        continue;
                    Plugin.Internal plugin = (Plugin.Internal)Activator.CreateInstance(type, path, window, tabs);
                    Console.WriteLine("{0} {1}: {2}", plugin.ID, plugin.Version, plugin.Description);
                }
            }
            Application.Run(window);
        }
    }
}
