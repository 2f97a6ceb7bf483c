namespace Interop.UI2TypeLib
{
    /// <summary>
    /// The messaging contract between the driver (DTM) and its UI: each side implements it and
    /// calls the other side's.
    /// </summary>
    public interface IUI2Messaging
    {
        void HandleMessage(string invokeId, string viewId, string id, string content);

        string QueryMessage(string invokeId, string viewId, string messageId);
    }

    /// <summary>
    /// Offered by the driver, so that a UI can register to receive its messages.
    /// </summary>
    public interface IUI2Support
    {
        void RegisterUi(string progId, string functionId, string invokeId, IUI2Messaging ui, bool flag);

        void UnregisterUi(string invokeId, bool flag);
    }
}
