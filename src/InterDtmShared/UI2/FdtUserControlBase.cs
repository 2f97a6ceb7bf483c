using System;
using System.Windows.Forms;
using System.Xml;
using Interop.UI2TypeLib;
using Jigfdt.Fdt100;

namespace InterDtmShared.UI2
{
    /// <summary>
    /// Base of a driver's UI control: the frame starts and closes it through IDtmActiveXControl,
    /// and the driver sends it messages through IUI2Messaging.
    /// </summary>
    public class FdtUserControlBase : UserControl, IDtmActiveXControl, IUI2Messaging
    {
        protected string InvokeId { get; private set; }

        protected string FunctionId { get; private set; }

        protected DtmMessagingManager DtmMessagingManager { get; private set; }

        #region IDtmActiveXControl members implementation
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            return Initialize(invokeId, functionCall, dtm);
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (! IsCloseUIAllowed())
            {
                return false;
            }

            Terminate();
            return true;
        }
        #endregion

        /// <summary>
        /// Reads the function id from the frame's function call, as in
        /// &lt;FDT&gt;&lt;FunctionCall functionId="2020"/&gt;&lt;/FDT&gt;, and creates the messaging
        /// manager. Answers false when the call can't be read or the driver is not an IUI2Messaging.
        /// </summary>
        protected virtual bool Initialize(string invokeId, string functionCall, IDtm dtm)
        {
            try
            {
                InvokeId = invokeId;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(functionCall);
                XmlElement call = (XmlElement)doc.SelectSingleNode("//*[local-name()='FunctionCall']");
                FunctionId = call.GetAttribute("functionId");

                DtmMessagingManager = new DtmMessagingManager(dtm);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Handles a message from the driver; returns false to pass it on to the views.
        /// </summary>
        protected virtual bool HandleMessage(string viewId, string id, string content)
        {
            return false;
        }

        protected virtual bool IsCloseUIAllowed()
        {
            return true;
        }

        protected virtual void Terminate()
        {
            if (DtmMessagingManager != null)
            {
                DtmMessagingManager.UnregisterUiFromDtm();
                DtmMessagingManager.UnregisterAllViews();
                DtmMessagingManager.Terminate();
            }
        }

        #region IUI2Messaging members implementation
        void IUI2Messaging.HandleMessage(string invokeId, string viewId, string id, string content)
        {
            if (! HandleMessage(viewId, id, content))
            {
                ((IUI2Messaging)DtmMessagingManager).HandleMessage(invokeId, viewId, id, content);
            }
        }

        string IUI2Messaging.QueryMessage(string invokeId, string viewId, string messageId)
        {
            return ((IUI2Messaging)DtmMessagingManager).QueryMessage(invokeId, viewId, messageId);
        }
        #endregion
    }
}
