using System;
using System.Web;
using System.Windows.Forms;
using EO.WebBrowser;
using EO.WinForm;
using Interop.UI2TypeLib;

namespace InterDtmShared.UI2
{
    /// <summary>
    /// Base of a view: a browser control showing the view's web app, which gets the driver's
    /// messages for this view and answers through setMessageResponse(id, value).
    /// </summary>
    public abstract class ViewUserControlBase : UserControl, IUI2Messaging
    {
        private DtmMessagingManager _dtmMessagingManager;
        private string _invokeId;
        private string _viewId;
        private WebControl _webControl;

        internal void Initialize(DtmMessagingManager dtmMessagingManager, string invokeId, string viewId)
        {
            _dtmMessagingManager = dtmMessagingManager;
            _invokeId = invokeId;
            _viewId = viewId;
        }

        /// <summary>
        /// Loads the page GetAngularAppRelativeUrl() from below the folder that holds this assembly.
        /// </summary>
        public void StartAngularApp(string uiName)
        {
            _webControl = new WebControl();
            _webControl.Dock = DockStyle.Fill;
            _webControl.WebView = new WebView();
            Controls.Add(_webControl);

            _webControl.WebView.RegisterScriptFunction("setMessageResponse", OnSetMessageResponse);

            // The code base is where the assembly was loaded from, also when a host runs a shadow copy.
            Uri assemblyUrl = new Uri(typeof(ViewUserControlBase).Assembly.CodeBase);
            _webControl.WebView.LoadUrl(new Uri(assemblyUrl, GetAngularAppRelativeUrl()).AbsoluteUri);
        }

        public void TerminateAngularApp()
        {
            _webControl.WebView.Destroy();
            Controls.Remove(_webControl);
            _webControl.Dispose();
            _webControl = null;
        }

        public void Terminate()
        {
            _dtmMessagingManager = null;
        }

        protected abstract string GetAngularAppRelativeUrl();

        protected string BuildAngularAppRelativeUrl(string uiName, string appName)
        {
            return uiName + "/" + appName + "/" + FileAndFolderNames.AngularAppIndexFileName;
        }

        private void OnSetMessageResponse(object sender, ScriptFunctionArgs e)
        {
            ((IViewSupporter)_dtmMessagingManager).MessagesToDtm.HandleMessage(_invokeId, _viewId, (string)e.Arguments[0], (string)e.Arguments[1]);
        }

        #region IUI2Messaging members implementation
        void IUI2Messaging.HandleMessage(string invokeId, string viewId, string id, string content)
        {
            if ((viewId == _viewId || viewId == ViewIds.AnyView) && ! id.StartsWith(MessageIds.Internal_MessagePrefix))
            {
                _webControl.WebView.EvalScript("handleMessage(" + HttpUtility.JavaScriptStringEncode(id, true) + ", " + HttpUtility.JavaScriptStringEncode(content, true) + ")");
            }
        }

        string IUI2Messaging.QueryMessage(string invokeId, string viewId, string messageId)
        {
            return string.Empty;
        }
        #endregion
    }
}
