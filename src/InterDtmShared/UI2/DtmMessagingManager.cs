using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Interop.UI2TypeLib;
using Jigfdt.Fdt100;


namespace InterDtmShared.UI2
{
    #region interface IViewSupporter
    /// <summary>
    /// Gives views access to the channel that carries messages back to the driver.
    /// </summary>
    public interface IViewSupporter
    {
        IUI2Messaging MessagesToDtm { get; }
    }
    #endregion interface IViewSupporter

    #region class DtmMessagingManager
    /// <summary>
    /// Passes messages from the driver to every registered view and sends log messages from the UI
    /// to the driver.
    /// </summary>
    public class DtmMessagingManager : IUI2Messaging, IViewSupporter
    {
        #region Member variables

        // reference to the DTM's messaging interface
        private IUI2Messaging _messagesToDtm;

        // references to the DTM's UI messaging interfaces
        private List<IUI2Messaging> _messagesToView;

        // management info (variables that are provided in InitializeUI call)
        private string _progId;
        private string _functionId;
        private string _invokeId;

        #endregion Member variables
        

        #region Initializing and terminating functions

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Creates a DtmMessagingManager object and initializes its member variables.
        /// </summary>
        /// <param name="dtm">Reference to the DTM object.</param>
        /// ----------------------------------------------------------------------------
        internal DtmMessagingManager(IDtm dtm)
        {
            // The driver object must implement IUI2Messaging, or this cast throws.
            _messagesToDtm = (IUI2Messaging)dtm;
            _messagesToView = new List<IUI2Messaging>();
        }


        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Read some frequently used management info and store it in member variables.
        /// </summary>
        /// <param name="progId">Program ID of the DTM</param>
        /// <param name="functionId">Function ID</param>
        /// <param name="invokeId">Invocation ID to uniquely identify multiple instances of the DTM</param>
        /// ----------------------------------------------------------------------------
        internal void Initialize(string progId, string functionId, string invokeId)
        {
            // These values are used later by RegisterUiAtDtm and UnregisterUiFromDtm, so this
            // method must run before those.
            _progId = progId;
            _functionId = functionId;
            _invokeId = invokeId;
        }

        internal void RegisterView(IUI2Messaging view)
        {
            // Duplicates are not checked, so registering a view twice delivers each message to it
            // twice.
            _messagesToView.Add(view);
        }

        internal void UnregisterAllViews()
        {
            _messagesToView.Clear();
        }
        
        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Releases the references held by this object.
        /// A terminated Manager can not be initialized anymore.
        /// </summary>
        /// ----------------------------------------------------------------------------
        internal void Terminate()
        {
            // dereference the objects to allow for garbage collection
             _messagesToView = null;
            _messagesToDtm = null;
        }
        #endregion Initializing and terminating functions


        #region IUI2Messaging members implementation
        void IUI2Messaging.HandleMessage(string invokeId, string viewId, string id, string content)
        {
            // Each view is called in its own try, so a view that throws is logged and the
            // remaining views still get the message.
            foreach (var messageHandler in _messagesToView)
            {
                try
                {
                    messageHandler.HandleMessage(invokeId, viewId, id, content);
                }
                catch (Exception ex)
                {
                    LogException(invokeId, viewId, ex);
                }
            }
        }

        /// <summary>
        /// Queries are not answered here; always returns an empty string.
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="viewId"></param>
        /// <param name="messageId"></param>
        /// <returns></returns>
        string IUI2Messaging.QueryMessage(string invokeId, string viewId, string messageId)
        {
            // Callers always get an empty string back.
            return string.Empty;
        }


        IUI2Messaging IViewSupporter.MessagesToDtm
        {
            get { return _messagesToDtm; }
        }
        #endregion

        #region public functions (offering message functionality to UI)
        /// <summary>
        /// Convenience function: do not forget to register the UI before using this function !
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="viewId"></param>
        /// <param name="message"></param>
        public void LogMessage(string invokeId, string viewId, string message)
        {
            // Logging failures are swallowed, so logging can never raise an exception in the
            // caller.
            try
            {
                _messagesToDtm.HandleMessage(invokeId, viewId, MessageIds.LogMessage, message);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Convenience function: do not forget to register the UI before using this function !
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="viewId"></param>
        /// <param name="ex"></param>
        public void LogException(string invokeId, string viewId, Exception ex)
        {
            try
            {
                _messagesToDtm.HandleMessage(invokeId, viewId, MessageIds.LogException, ex.Message);
            }
            catch
            {
            }
        }

        #endregion public functions (offering message functionality to UI)

        internal void RegisterUiAtDtm(IUI2Messaging control)
        {
            try
            {
                // The driver must also implement IUI2Support; if it does not, the failed cast is
                // only logged.
                IUI2Support interDtmSupport = (IUI2Support)_messagesToDtm;
                interDtmSupport.RegisterUi(_progId, _functionId, _invokeId, control, true);
            }
            catch (Exception ex)
            {
                // No invoke or view id is available here, so empty strings are passed.
                LogException(string.Empty, string.Empty, ex);
            }
        }

        internal void UnregisterUiFromDtm()
        {
            try
            {
                IUI2Support interDtmSupport = (IUI2Support)_messagesToDtm;
                // This unregisters using the invoke id stored by Initialize.
                interDtmSupport.UnregisterUi(_invokeId, true);
            }
            catch (Exception ex)
            {
                LogException(string.Empty, string.Empty, ex);
            }
        }
    }
    #endregion
}
