// Stand-in for the browser engine of Mono's WebBrowser: it fetches pages over HTTP and draws nothing.
using System;
using System.IO;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Mono.WebBrowser;

namespace Mono.WebKit
{
    [Engine]
    public class WebBrowser : ContextBoundObject
    {
    }

    public class EngineAttribute : ProxyAttribute
    {
        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            return (MarshalByRefObject)new Engine(serverType).GetTransparentProxy();
        }
    }

    // Answers the calls on IWebBrowser and on the DOM interfaces by name.
    public class Engine : RealProxy, IRemotingTypeInfo
    {
        private LoadFinishedEventHandler _loadFinished;
        private string _page;

        public Engine(Type type)
            : base(type)
        {
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return true;
        }

        public override IMessage Invoke(IMessage msg)
        {
            if (msg is ConstructionCall)
                return new ConstructionResponse(null, null);
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Type type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
            object result = type.Namespace == "Mono.WebBrowser.DOM" ? GetTransparentProxy() : null;
            if (type.IsValueType && type != typeof(void))
                result = Activator.CreateInstance(type);
            switch (call.MethodName)
            {
                case "Load":
                    // Mono can't call this proxy from a finalizer, and a WebBrowser's calls Shutdown.
                    GC.SuppressFinalize(Control.FromHandle((IntPtr)call.Args[0]));
                    result = true;
                    break;
                case "add_LoadFinished":
                    _loadFinished = (LoadFinishedEventHandler)call.Args[0];
                    break;
                case "get_InnerHTML":
                    result = _page;
                    break;
                case "Go":
                    Go((string)call.Args[0]);
                    break;
            }
            return new ReturnMessage(result, null, 0, null, call);
        }

        private void Go(string url)
        {
            WebClient client = new WebClient();
            client.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e)
            {
                // A server's error page is kept too, as a browser shows it.
                WebException error = (WebException)e.Error;
                if (error != null && error.Response == null)
                    return;
                _page = error == null ? e.Result : new StreamReader(error.Response.GetResponseStream()).ReadToEnd();
                _loadFinished(this, new LoadFinishedEventArgs(url));
            };
            client.DownloadStringAsync(new Uri(url));
        }
    }
}
