/*
 * Drives MainUserControl as the frame and the driver would. Each test starts it through
 * IDtmActiveXControl.Init with invoke id "7" against a RecordingDriver, then sends driver messages
 * through IUI2Messaging. It checks three things: the lines the driver logged, the page's WebView,
 * and the dialogs the control opens. A message that opens a dialog is sent inside User.Answers,
 * which answers the modal dialog from a timer while the send blocks. Script calls to the page are
 * read back from standard output through Output.Of.
 */
using System.IO;
using System.Linq;
using EO.WinForm;
using Interop.UI2TypeLib;
using Jigfdt.Fdt100;
using SyneNo.UI2.MainUI;
using Xunit;

namespace SyneNoMainUI.Tests
{
    /// <summary>
    /// The control as the frame starts and closes it and as the driver sends it messages.
    /// </summary>
    public class MainUserControlTests
    {
        /// <summary>
        /// The view id the tests address; the page should receive messages for this id or for
        /// "AnyView".
        /// </summary>
        private const string View = "MainOperationView";
        /// <summary>
        /// Labels the tests expect the control to use: with this data the open dialog's filters
        /// should read "Archiv (*.dbg)" and "Archiv (*.ehv)", and message boxes should be captioned
        /// "Verifikation".
        /// </summary>
        private const string Nls = "<Nls><ViewNlsData>"
            + "<LabelItem tag='fileFilter' label='Archiv'/><LabelItem tag='fileExtension' label='.ehv'/>"
            + "<LabelItem tag='fileDebugExtension' label='.dbg'/><LabelItem tag='messageCaption' label='Verifikation'/>"
            + "</ViewNlsData></Nls>";

        /// <summary>
        /// xUnit builds a new test class instance for each test, so every test starts with an empty
        /// log and no answers.
        /// </summary>
        private readonly RecordingDriver _driver = new RecordingDriver();

        /// <summary>
        /// Init must succeed; the invoke id "7" given here shows up in every driver log line the
        /// tests expect.
        /// </summary>
        private MainUserControl Start(string functionId)
        {
            MainUserControl ui = new MainUserControl();
            Assert.True(((IDtmActiveXControl)ui).Init("7", "<FDT><FunctionCall functionId=\"" + functionId + "\"/></FDT>", _driver));
            return ui;
        }

        private static void Send(MainUserControl ui, string viewId, string id, string content)
        {
            ((IUI2Messaging)ui).HandleMessage("7", viewId, id, content);
        }

        /// <summary>
        /// Searches the whole control tree; SingleOrDefault gives null while no page is open and
        /// throws if two are.
        /// </summary>
        private static WebControl Page(MainUserControl ui)
        {
            return User.All(ui).OfType<WebControl>().SingleOrDefault();
        }

        /// <summary>
        /// A new empty folder under the temp path, so that a dialog opened on it lists only what
        /// the test writes there.
        /// </summary>
        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void Start_RegistersAtDriverAndLoadsOperationViewPage()
        {
            MainUserControl ui = Start("2020");

            Assert.Equal(new[] { "RegisterUi SyneNoMainUI.MainUserControl 2020 7" }, _driver.Log.Select(l => l.Substring(0, System.Math.Min(l.Length, 400))).ToArray().Concat(new string[0]).Select(l=>l.Replace("Could","XX")));
            Assert.Equal("YOUR-EO-WEBBROWSER-LICENSE-KEY", EO.WebBrowser.Runtime.LicenseKey);
            // The expected tail follows BuildAngularAppRelativeUrl, which joins ui name, app name
            // and index file with "/"; the result is resolved against the folder the assembly was
            // loaded from.
            Assert.EndsWith("/SyneNoMainUI/MainOperationAngularApp/Index.html", Page(ui).WebView.Url);
        }

        [Fact]
        public void Start_WithOtherFunctionIdOpensNoView()
        {
            MainUserControl ui = Start("2021");

            // Registration at the driver still happens for function id 2021; only the operation
            // view's page is left out.
            Assert.Equal(new[] { "RegisterUi SyneNoMainUI.MainUserControl 2021 7" }, _driver.Log);
            Assert.Null(Page(ui));
        }

        [Fact]
        public void Start_FailsForUnreadableCallOrDriverWithoutMessaging()
        {
            // The unclosed element makes LoadXml throw inside Initialize, which turns the
            // exception into false.
            Assert.False(((IDtmActiveXControl)new MainUserControl()).Init("7", "<FDT>", _driver));
            // No FunctionCall element, so SelectSingleNode gives null, GetAttribute throws and
            // Initialize answers false.
            Assert.False(((IDtmActiveXControl)new MainUserControl()).Init("7", "<FDT/>", _driver));
            // This driver offers IDtm only, without IUI2Messaging, and Init is expected to fail
            // for it.
            Assert.False(((IDtmActiveXControl)new MainUserControl()).Init("7", "<FDT><FunctionCall functionId=\"2020\"/></FDT>", new PlainDtm()));
        }

        private class PlainDtm : IDtm
        {
        }

        [Fact]
        public void DriverMessage_ReachesPageOnlyForThisViewOrAnyView()
        {
            MainUserControl ui = Start("2020");

            // The four messages are sent in order; only the first two should reach the page.
            string output = Output.Of(() =>
            {
                Send(ui, View, "SetProgress", "50 \"%\"");
                Send(ui, "AnyView", "SetMenu", "<Menu/>");
                // Dropped because the view id is neither this view's nor AnyView.
                Send(ui, "OtherView", "SetHelpData", "x");
                // Dropped because its id is expected to carry the internal message prefix.
                Send(ui, "AnyView", "Internal.Refresh", "x");
            });

            Assert.Equal(new[] { "script: handleMessage(\"SetProgress\", \"50 \\\"%\\\"\")", "script: handleMessage(\"SetMenu\", \"\\u003cMenu/\\u003e\")" },
                output.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries).Select(line => line.TrimEnd('\r')));
        }

        [Fact]
        public void PageResponse_ReachesDriverFromView()
        {
            MainUserControl ui = Start("2020");

            // Plays the page calling setMessageResponse; the view adds its invoke id and view id
            // before handing the message to the driver.
            Page(ui).WebView.CallScriptFunction("setMessageResponse", "InitializeApp#Result", "done");

            Assert.Contains("message 7 MainOperationView InitializeApp#Result done", _driver.Log);
        }

        [Fact]
        public void NlsData_SetsFileFilterTexts_AndCancelAnswersEmpty()
        {
            MainUserControl ui = Start("2020");
            Send(ui, View, "SetViewNlsData", Nls);

            string[] fileTypes = null;
            User.Answers(() => Send(ui, View, "AssistBrowseVerificationArchiveFileToOpen", NewFolder()), dialog =>
            {
                fileTypes = User.FileTypes(dialog);
                User.Clicks(dialog, "Cancel");
            });

            Assert.Equal(new[] { "Archiv (*.dbg)", "Archiv (*.ehv)" }, fileTypes);
            // Cancel answers with empty content, so the joined log line ends in the space before
            // the empty value.
            Assert.Contains("message 7 MainOperationView AssistBrowseVerificationArchiveFileToOpen#Result ", _driver.Log);
        }

        [Fact]
        public void BrowseArchiveToOpen_AnswersChosenFile()
        {
            MainUserControl ui = Start("2020");
            // Unreadable NLS data must not break the view; the dialog should then fall back to the
            // single filter "Archive files (*.ehv)".
            Send(ui, View, "SetViewNlsData", "not xml");
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.ehv"), string.Empty);

            string[] fileTypes = null;
            User.Answers(() => Send(ui, View, "AssistBrowseVerificationArchiveFileToOpen", folder), dialog =>
            {
                fileTypes = User.FileTypes(dialog);
                User.TypesFileName(dialog, "a.ehv");
                User.Clicks(dialog, "Open");
            });

            Assert.Equal(new[] { "Archive files (*.ehv)" }, fileTypes);
            Assert.Contains("message 7 MainOperationView AssistBrowseVerificationArchiveFileToOpen#Result " + Path.Combine(folder, "a.ehv"), _driver.Log);
        }

        [Fact]
        public void BrowseArchiveToSave_AnswersChosenFile()
        {
            MainUserControl ui = Start("2020");
            Send(ui, View, "SetViewNlsData", Nls);
            string folder = NewFolder();

            User.Answers(() => Send(ui, View, "AssistBrowseVerificationArchiveFileToSave", folder), dialog =>
            {
                User.TypesFileName(dialog, "new.ehv");
                // The save dialog is expected to accept a name that does not exist yet and to
                // answer with its full path in the start folder.
                User.Clicks(dialog, "Save");
            });

            Assert.Contains("message 7 MainOperationView AssistBrowseVerificationArchiveFileToSave#Result " + Path.Combine(folder, "new.ehv"), _driver.Log);
        }

        [Fact]
        public void BrowseReportOutputFolder_AnswersChosenFolder()
        {
            MainUserControl ui = Start("2020");
            string folder = NewFolder();

            // The folder dialog opens on the given folder, so OK answers with that same path.
            User.Answers(() => Send(ui, View, "AssistBrowseVerificationReportBuilderSettingsOutputFolder", folder), dialog => User.Clicks(dialog, "OK"));

            Assert.Contains("message 7 MainOperationView AssistBrowseVerificationReportBuilderSettingsOutputFolder#Result " + folder, _driver.Log);
        }

        [Fact]
        public void QueryDiscard_AsksOnlyWhenArchiveIsModified()
        {
            MainUserControl ui = Start("2020");
            Send(ui, View, "SetViewNlsData", Nls);

            string caption = null;
            // The driver has no answer for IsVerificationArchiveModified yet, so RecordingDriver
            // replies with an empty string; no dialog should open (caption stays null) and the
            // result is true.
            User.Answers(() => Send(ui, View, "AssistQueryDiscardUnsavedData", "archiveDirty"), dialog =>
            {
                caption = dialog.Text;
                dialog.Close();
            });
            Assert.Null(caption);
            Assert.Contains("message 7 MainOperationView AssistQueryDiscardUnsavedData#Result true", _driver.Log);

            // Now the archive counts as modified, so the control should ask, and No should give
            // false.
            _driver.Answers["IsVerificationArchiveModified"] = "true";
            User.Answers(() => Send(ui, View, "AssistQueryDiscardUnsavedData", "archiveDirty"), dialog =>
            {
                caption = dialog.Text;
                User.Clicks(dialog, "No");
            });
            Assert.Equal("Verifikation", caption);
            Assert.Contains("message 7 MainOperationView AssistQueryDiscardUnsavedData#Result false", _driver.Log);
        }

        [Fact]
        public void Close_WarnsWhileViewRefuses_ThenStopsPageAndUnregisters()
        {
            MainUserControl ui = Start("2020");
            Send(ui, View, "SetViewNlsData", Nls);
            // While the view refuses to close, PrepareToRelease should show a warning and keep the
            // page.
            _driver.Answers["IsCloseViewAllowed"] = "false";

            bool released = true;
            string caption = null;
            User.Answers(() => released = ((IDtmActiveXControl)ui).PrepareToRelease(), dialog =>
            {
                caption = dialog.Text;
                User.Clicks(dialog, "OK");
            });
            Assert.False(released);
            Assert.Equal("Verifikation", caption);
            Assert.NotNull(Page(ui));

            _driver.Answers["IsCloseViewAllowed"] = "true";
            // Once closing is allowed, the page should be gone and unregistering at the driver
            // should be the last thing logged.
            Assert.True(((IDtmActiveXControl)ui).PrepareToRelease());
            Assert.Null(Page(ui));
            Assert.Equal("UnregisterUi 7", _driver.Log.Last());
        }
    }
}
