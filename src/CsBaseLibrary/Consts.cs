namespace CsBaseLibrary
{
    /// <summary>
    /// Base of the UI's message id constants.
    /// </summary>
    public class MessageIds
    {
    }

    /// <summary>
    /// Base of the UI's XML name constants.
    /// </summary>
    public class XmlConsts
    {
    }
}
