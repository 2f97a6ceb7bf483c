/*
 * Defines the string constants that the UI2 layer uses for its messaging and XML: message ids
 * exchanged with a hosted app, XML tag and value names, one view id and one file name. MessageIds
 * and XmlConsts extend the CsBaseLibrary classes of the same name, so each exposes the base
 * constants as well. SgfXmlConsts, ViewIds and FileAndFolderNames have no base class. All members
 * are const, so their values are compiled into the code that uses them, and changing a value
 * changes what is sent or matched.
 */
using System;
using CsBaseLibrary;
using System.Windows.Forms;
using System.Xml;
using Interop.UI2TypeLib;
using Jigfdt.Fdt100;

namespace InterDtmShared.UI2
{
    #region Message id consts class

    /// <summary>
    /// Each id here is a plain string; its reply id is not declared as a constant but built by
    /// MessageResultId.
    /// </summary>
    internal class MessageIds : CsBaseLibrary.MessageIds
    {
        /// ---------------------------------------------------
        // Message IDs to be sent *from* C# TO an angular app
        // The corresponding answer messages are automatically generated
        // The angular app should respond on the message callback function as follows:
        //      setMessageResponse(id, value); 
        //      => where 'id' must have the following format "someMessageIdConst#Result"
        //      => and 'value' is the string value of the answer
        /// ---------------------------------------------------
        internal const string SuffixForMessageResult = "#Result";

        // must not be changed, is referenced by inter_dtm_shared.js, too
        internal const string LogException = "LogException"; 
        /// <summary>
        /// DtmMessagingManager.LogMessage and LogException pass these ids to the DTM's
        /// HandleMessage, so renaming a value changes what the DTM receives.
        /// </summary>
        internal const string LogMessage = "LogMessage";
        internal const string ShowErrorMessage = "ShowErrorMessage";
        internal const string SendSimpleMessage = "SendSimpleMessage";
        /// <summary>
        /// A pair of notifications for the start and end of a view, matching the pair for wizards
        /// further down.
        /// </summary>
        internal const string ViewInitializedNotification = "ViewInitializedNotification";
        internal const string ViewTerminatedNotification = "ViewTerminatedNotification";
        internal const string SetViewNlsData = "SetViewNlsData";
        internal const string IsCloseViewAllowed = "IsCloseViewAllowed"; // to be regarded as a request !


        /// <summary>
        /// Several of these commands come in opposite pairs, Disable/Enable and Hide/Show, each
        /// pair using two separate ids rather than one id with a flag.
        /// </summary>
        internal const string InitializeApp = "InitializeApp";
        internal const string SetWizardData = "SetWizardData";
        internal const string DisableWizard = "DisableWizard";
        internal const string EnableWizard = "EnableWizard";
        internal const string HideWizardChapter = "HideWizardChapter";
        internal const string ShowWizardChapter = "ShowWizardChapter";
        /// <summary>
        /// StartWizard is a command, while the two notifications report that a wizard has started
        /// or stopped.
        /// </summary>
        internal const string WizardStartedNotification = "WizardStartedNotification";
        internal const string WizardStoppedNotification = "WizardStoppedNotification";
        internal const string StartWizard = "StartWizard";
        internal const string SetMenu = "SetMenu";
        internal const string SelectMenuEntry = "SelectMenuEntry";
        /// <summary>
        /// There are two help ids: SetHelpData and the separate MergeHelpData.
        /// </summary>
        internal const string SetHelpData = "SetHelpData";
        internal const string MergeHelpData = "MergeHelpData";
        /// <summary>
        /// Build and Set variants exist for both info data and DTM information as distinct ids.
        /// </summary>
        internal const string BuildInfoData = "BuildInfoData";
        internal const string SetInfoData = "SetInfoData";
        internal const string BuildInfoDataReport = "BuildInfoDataReport";
        internal const string BuildDtmInformation = "BuildDtmInformation";
        internal const string SetDtmInformation = "SetDtmInformation";
        internal const string SetProgress = "SetProgress";
        /// <summary>
        /// Show and hide of the test area use two ids, like the wizard chapter pair.
        /// </summary>
        internal const string ShowTestArea = "ShowTestArea";
        internal const string HideTestArea = "HideTestArea";
        
        /// <summary>
        /// None of the ids above begin with this prefix.
        /// </summary>
        internal const string Internal_MessagePrefix = "Internal."; // used internally, never sent out !

        /// <summary>
        /// Appends the suffix, for example "SetMenu" becomes "SetMenu#Result". In C#, concatenating
        /// a null id yields just "#Result".
        /// </summary>
        internal static string MessageResultId(string originalMessageId)
        {
            return originalMessageId + SuffixForMessageResult;
        }

    }
    #endregion Message ids class


    #region Xml consts class

    /// <summary>
    /// SyneNo.UI2.Shared.XmlConsts derives from this class, so its constants also reach that DTM's
    /// code.
    /// </summary>
    internal class XmlConsts : CsBaseLibrary.XmlConsts
    {
        internal const string Tag_ViewNlsData_Main = "ViewNlsData";
        internal const string Tag_InitialData = "InitialData";


        // DtmInformation ----------------------------------------------------------------
        internal const string Tag_DtmInformation_Main = "DtmInformation";
        /// <summary>
        /// The key "state" goes with the state values Configured through Communicating that follow.
        /// </summary>
        internal const string Value_DtmInformation_State = "state";
        internal const string Value_DtmInformation_State_Configured = "Configured";

        internal const string Value_DtmInformation_State_CommunicationSet = "CommunicationSet";
        internal const string Value_DtmInformation_State_GoingOnline = "GoingOnline";
        internal const string Value_DtmInformation_State_GoingOffline = "GoingOffline";
        internal const string Value_DtmInformation_State_Disturbed = "Disturbed";
        internal const string Value_DtmInformation_State_Online = "Online";
        internal const string Value_DtmInformation_State_Communicating = "Communicating";

        /// <summary>
        /// Keys for the dataset state and user level, separate from the "state" key above.
        /// </summary>
        internal const string Value_DtmInformation_DatasetState = "datasetState";
        internal const string Value_DtmInformation_UserLevel = "userLevel";

        /// <summary>
        /// Keys for data about the connected device. onlineDeviceState takes the values ok or notOk
        /// declared just below.
        /// </summary>
        internal const string Value_DtmInformation_OnlineDeviceName = "onlineDeviceName";
        internal const string Value_DtmInformation_OnlineDeviceTag = "onlineDeviceTag";
        internal const string Value_DtmInformation_OnlineDeviceSerialNumber = "onlineDeviceSerialNumber";
        internal const string Value_DtmInformation_OnlineDeviceState = "onlineDeviceState";
        /// <summary>
        /// These are the two values declared for onlineDeviceState.
        /// </summary>
        internal const string Value_DtmInformation_OnlineDeviceState_Ok = "ok";
        internal const string Value_DtmInformation_OnlineDeviceState_NotOk = "notOk";

        internal const string Value_CloseViewDenied = "closeViewDenied"; // reply from isCloseViewAllowed function

    }

    /// <summary>
    /// Unlike XmlConsts, this class has no base class, so code reaches these names only as
    /// SgfXmlConsts members.
    /// </summary>
    internal class SgfXmlConsts
    {
        // Wizard ----------------------------------------------------------------
        internal const string Tag_WizardData_Main = "WizardData";
        /// <summary>
        /// The wizard structure tags: a wizard, its chapters and its start page.
        /// </summary>
        internal const string Tag_Wizard = "Wizard";
        internal const string Tag_WizardChapter = "WizardChapter";
        internal const string Tag_WizardStartPage = "WizardStartPage";

        /// <summary>
        /// Navigation values for moving between chapters and for starting, cancelling or finishing.
        /// </summary>
        internal const string Value_NextChapter = "nextChapter";
        internal const string Value_PreviousChapter = "previousChapter";
        internal const string Value_Cancel = "cancel";
        internal const string Value_Finish = "finish";
        internal const string Value_Start = "start";

        // Menu ----------------------------------------------------------------
        internal const string Tag_Menu_Main = "Menu";
        /// <summary>
        /// The base menu entry id; SyneNo adds further ids with the same menuItem_ prefix.
        /// </summary>
        internal const string Value_MenuItem_HomePage = "menuItem_HomePage";

        // Help ----------------------------------------------------------------
        internal const string Tag_HelpData_Main = "HelpData";
        internal const string Tag_HelpTopic = "HelpTopic";
        /// <summary>
        /// The key "scope" takes the values none, offline or online.
        /// </summary>
        internal const string Tag_HelpTopicScope = "scope";
        internal const string Value_HelpTopicScope_None = "none";
        internal const string Value_HelpTopicScope_Offline = "offline";
        internal const string Value_HelpTopicScope_Online = "online";
        /// <summary>
        /// The key "displayMode" takes default, hide or show.
        /// </summary>
        internal const string Tag_HelpTopicDisplayMode = "displayMode";
        internal const string Value_HelpTopicDisplayMode_Default = "default";
        internal const string Value_HelpTopicDisplayMode_Hide = "hide";
        internal const string Value_HelpTopicDisplayMode_Show = "show";

        internal const string Tag_HelpSubTopic = "HelpSubTopic";
        /// <summary>
        /// Spelled in lower camel case, unlike the capitalized HelpTopic and HelpSubTopic tags.
        /// </summary>
        internal const string Tag_HelpHtml = "helpHtml";

        /// <summary>
        /// The default help topic id.
        /// </summary>
        internal const string Value_DefaultHelpTopic = "default_HelpTopic";

        // InfoData ----------------------------------------------------------------
        internal const string Tag_InfoData_Main = "InfoData";


        // IconKeys ----------------------------------------------------------------
        internal const string Value_IconKey_MenuItem_HasSubmenu = "mi-has-submenu";
        /// <summary>
        /// Menu icon keys use the "mi-" prefix; the SyneNo verification icons use "vr-".
        /// </summary>
        internal const string Value_IconKey_MenuItem_HasWizard = "mi-has-wizard";
    }

    #endregion Xml consts class

    #region View ids class

    /// <summary>
    /// SyneNo declares its own ViewIds class with no base class, so AnyView is not reachable
    /// through that class.
    /// </summary>
    internal class ViewIds
    {
        internal const string AnyView = "AnyView";
    }

    #endregion View ids class

    #region File and folder name consts class

    /// <summary>
    /// The SyneNo FileAndFolderNames class does not inherit this, so Index.html is reached only
    /// through this class.
    /// </summary>
    internal class FileAndFolderNames
    {
        internal const string AngularAppIndexFileName = "Index.html";
    }

    #endregion File and folder name consts

}
