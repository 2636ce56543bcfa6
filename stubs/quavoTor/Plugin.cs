// Stand-in for the Control Panel's SDK: only what the plug-ins and the Control Panel use.
using System.Windows.Forms;

namespace quavoTor.SDK
{
    public static class Plugin
    {
        // Base class of the plug-ins that the Control Panel creates.
        public abstract class Internal
        {
            protected Internal(string path, Form owner, TabControl tabs)
            {
                Owner = owner;
                MainTabControl = tabs;
            }

            public Form Owner { get; private set; }
            public TabControl MainTabControl { get; private set; }
            public abstract string ID { get; }
            public abstract string Company { get; }
            public abstract string Copyright { get; }
            public abstract string Description { get; }
            public abstract string Version { get; }
        }
    }
}
