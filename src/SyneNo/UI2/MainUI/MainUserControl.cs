/*
 * Hosts a COM-visible Windows Forms control that, when started for the main operation function,
 * creates one embedded Angular view and then answers that view's requests relayed through
 * DtmMessagingManager. HandleMessage routes message ids to helpers that show file, folder and
 * yes/no dialogs, and each helper sends the user's answer back to the asking view as a result
 * message. Localized dialog texts arrive as XML in a SetViewNlsData message and are kept in
 * fields, with English used when parsing fails. Before the UI closes, the view is asked whether
 * its archive is modified and whether closing is allowed. Initialize sets up messaging and the
 * view, and Terminate tears the view down before base cleanup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using InterDtmShared.UI2;
using SyneNo.UI2.MainUI.Views;
using SyneNo.UI2.Shared;
using Interop.UI2TypeLib;

namespace SyneNo.UI2.MainUI
{
	[ComVisible(true)]
	[Guid(MyGuid), ProgId(MyProgId)]
	public class MainUserControl : FdtUserControlBase
	{
		/// <summary>
		/// Used by the class attributes as the COM class id, so changing it changes how COM clients
		/// find this control.
		/// </summary>
		private const string MyGuid = "079ff985-488a-4708-8682-b3513547c499";
		/// <summary>
		/// Besides the ProgId attribute, this name is also passed to DtmMessagingManager.Initialize
		/// to identify this UI.
		/// </summary>
		private const string MyProgId = "SyneNoMainUI.MainUserControl";

		// Strings with national language
		private string _nlsCloseViewNotAllowed;
		/// <summary>
		/// These texts stay null until a SetViewNlsData message has been handled by
		/// ApplyNlsStrings.
		/// </summary>
		private string _nlsCloseUiUnsavedDataQuery;
		private string _nlsUnsavedOnlineDataQuery;
		private string _nlsArchiveIsModifiedQuery;
		private string _nlsArchiveFileFilter;
		private string _nlsArchiveFileExtension;
		private string _nlsArchiveFileDebugExtension;
		private string _nlsMessageCaption;

		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer _components = null;

		// Child user controls
		private MainOperationViewUserControl _mainOperationViewUserControl;
		private SaveFileDialog _saveFileDialog;
		private OpenFileDialog _openFileDialog;
        private FolderBrowserDialog _folderBrowserDialog;

        public MainUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		protected override bool Initialize(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
		{
			// If base initialization fails, nothing below runs and the control stays without
			// messaging or views.
			bool success = base.Initialize(invokeId, functionCall, dtm);
			if (! success)
			{
				return success;
			}

            // Once base initialization succeeds, the method returns true even if a step in this
            // block throws; the exception is only logged.
            try
            {
                //
                // Workaround for control handling problems in ABBFreelance
                //
                new InterDtmShared.UI2.ZOrderPatcherForABBFreelance().Run(this);


                ApplyEssentialObjectsLicense();

				// Messaging must be initialized and this control registered before the view is
				// created, because the view is handed this manager and registered with it.
				DtmMessagingManager.Initialize(MyProgId, FunctionId, invokeId);
				DtmMessagingManager.RegisterUiAtDtm(this);

				// Initialize and start views
				if (FunctionId == DtmFunctionIds.MainOperation)
				{
					// The ref argument lets the helper store the new view in the field, which
					// Terminate later uses to tear it down.
					CreateAndStartView(ref _mainOperationViewUserControl, "MainOperationView", "_mainOperationViewUserControl", 1);
				}

                // assist components
				_openFileDialog.Multiselect = false;
				// The dialogs start with empty folder and file name; the Assist handlers set the
				// folder on each call.
				_openFileDialog.InitialDirectory = string.Empty;
				_openFileDialog.CheckFileExists = true;
				_openFileDialog.FileName = string.Empty;
				_saveFileDialog.InitialDirectory = string.Empty;
				_saveFileDialog.CheckFileExists = false;
				_saveFileDialog.FileName = string.Empty;
            }
			catch (Exception ex)
			{
				DtmMessagingManager.LogException(invokeId, string.Empty, ex);
			}

			return true;
		}


		protected override void Terminate()
		{
      try
      {
        // Terminate views
        if (FunctionId == DtmFunctionIds.MainOperation)
        {
          // Only the main operation function creates a view, so only that view needs terminating.
          TerminateView(_mainOperationViewUserControl);
        }
      }
      catch (Exception ex)
      {
        if (DtmMessagingManager != null)
        {
          DtmMessagingManager.LogException(InvokeId, string.Empty, ex);
        }
      }

      // Called outside the try block, so base cleanup runs even when view teardown throws.
      base.Terminate();
		}


		protected override bool HandleMessage(string viewId, string id, string content)
		{	
			// Unknown message ids leave this false, so the message is not treated as handled here.
			bool success = false;

			try
			{
				// set NLS strings
				if (id == "SetViewNlsData")
				{
					// Any failure in the NLS XML is handled inside with fallback texts, so this
					// branch always reports success.
					ApplyNlsStrings(content);

					success = true;
				}
				// function specific message handlers
				else if (id == "AssistBrowseVerificationArchiveFileToOpen")
				{
					// Each Assist handler catches its own exceptions, so these branches report
					// success even when a dialog or the reply fails.
					AssistBrowseVerificationArchiveFileToOpen(viewId, content);

					success = true;
				}
				else if (id == "AssistBrowseVerificationArchiveFileToSave")
				{
					AssistBrowseVerificationArchiveFileToSave(viewId, content);

					success = true;
				}
				else if (id == "AssistQueryDiscardUnsavedData")
				{
					AssistQueryDiscardUnsavedData(viewId, content);

					success = true;
				}

                else if (id == "AssistBrowseVerificationReportBuilderSettingsOutputFolder")
                {
                    AssistBrowseVerificationReportBuilderSettingsOutputFolder(viewId, content);

                    success = true;
                }
            }
			catch (Exception ex)
			{
				if (DtmMessagingManager != null)
				{
					DtmMessagingManager.LogException(InvokeId, viewId, ex);
				}
			}

			return success; // stop propagating message if no error
		}

		private void ApplyNlsStrings(string content)
		{	
			try
			{
				// get national language strings from parameters
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs or entities referenced by the incoming XML are
				// not loaded.
				doc.XmlResolver = null;
				doc.LoadXml(content);
				// If ViewNlsData is missing, this is null and the next call throws, so every text
				// takes the English fallback; a missing single tag instead yields an empty string.
				XmlElement viewNlsData = doc.DocumentElement.SelectSingleNode("ViewNlsData") as XmlElement;

				// message box strings	
				_nlsCloseViewNotAllowed = GetLabelOfTaggedElement(viewNlsData, "closeViewDenied");
				_nlsCloseUiUnsavedDataQuery = GetLabelOfTaggedElement(viewNlsData, "closeUiUnsavedDataQuery");				
				_nlsUnsavedOnlineDataQuery = GetLabelOfTaggedElement(viewNlsData, "unsavedOnlineDataQuery");	
				_nlsArchiveIsModifiedQuery = GetLabelOfTaggedElement(viewNlsData, "archiveIsModifiedQuery");

				_nlsArchiveFileFilter = GetLabelOfTaggedElement(viewNlsData, "fileFilter");
				_nlsArchiveFileExtension = GetLabelOfTaggedElement(viewNlsData, "fileExtension");	
				_nlsArchiveFileDebugExtension = GetLabelOfTaggedElement(viewNlsData, "fileDebugExtension");	

				_nlsMessageCaption = GetLabelOfTaggedElement(viewNlsData, "messageCaption");				
			}
			catch (Exception)
			{
				// fallback to english if loading fails
				// message box strings	
				_nlsCloseViewNotAllowed = "Closing the user interface is not possible. Please wait until the task has completed.";
				_nlsCloseUiUnsavedDataQuery = "Any unsaved data will be discarded when closing the user interface. Do you want to continue?";
				_nlsUnsavedOnlineDataQuery = "Unsaved data from device will be discarded. Do you want to continue?";
				_nlsArchiveIsModifiedQuery = "Archive changes will be discarded. Do you want to continue?";
						
				_nlsArchiveFileFilter = "Archive files";
				_nlsArchiveFileExtension = ".ehv";	
				// An empty debug extension makes the file dialogs offer only the normal archive
				// filter.
				_nlsArchiveFileDebugExtension = string.Empty;	
			
				_nlsMessageCaption = "App";
			}
		}

		protected override bool IsCloseUIAllowed()
		{	
			try
			{
				// do not allow close if critical messaging task state
				return DiscardUnsavedDataHelper(string.Empty) && CloseUiAllowedHelper();	
			}
			catch (Exception ex)
			{
				if (DtmMessagingManager != null)
				{
					DtmMessagingManager.LogException(InvokeId, "AnyView", ex);
				}

				// A failure in either check allows closing rather than keeping the UI open.
				return true;
			}
		}

		/// <summary>
		/// The mode selects the question text and must not be null; IsCloseUIAllowed passes an
		/// empty string, which selects the close-UI question.
		/// </summary>
		private bool DiscardUnsavedDataHelper(string mode)
		{
			// do not allow close if verification settings are being modified
            if (((IViewSupporter)DtmMessagingManager).MessagesToDtm.QueryMessage(InvokeId, "MainOperationView", "IsVerificationArchiveModified") == "true")
			{
				string question = _nlsCloseUiUnsavedDataQuery;
				if (mode.Equals("unsavedOnlineData"))
				{
					question = _nlsUnsavedOnlineDataQuery;
				}
				else if (mode.Equals("archiveDirty"))
				{
					question = _nlsArchiveIsModifiedQuery;
				}

				// Only a Yes answer allows discarding; No returns false.
				if (MessageBox.Show(question, _nlsMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return false;
				}
			}
			
			return true;
		}


		private bool CloseUiAllowedHelper()
		{
			// Any reply other than the exact string "false", including an empty one, allows
			// closing.
			bool allowClose = ((IViewSupporter)DtmMessagingManager).MessagesToDtm.QueryMessage(InvokeId, "MainOperationView", "IsCloseViewAllowed") != "false";
			if (! allowClose)
			{
				MessageBox.Show(_nlsCloseViewNotAllowed, _nlsMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}	
		
			return allowClose;
		}

		private void AssistQueryDiscardUnsavedData(string viewId, string mode)
		{
			try
			{
				// The mode here is the message content sent by the view.
				bool discard = DiscardUnsavedDataHelper(mode);	
		
				// return user decision
				((IViewSupporter)DtmMessagingManager).MessagesToDtm.HandleMessage(InvokeId, viewId, MessageIds.MessageResultId("AssistQueryDiscardUnsavedData"), discard ? "true" : "false");
			}
			catch (Exception ex)
			{
				if (DtmMessagingManager != null)
				{
					DtmMessagingManager.LogException(InvokeId, viewId, ex);
				}
			}
		}

		private void AssistBrowseVerificationArchiveFileToOpen(string viewId, string initialFolderPath)
		{
			try
			{
				// display file selection dialog
				string filter = "Verification archives (*.ehv)|*.ehv";						
				// With e.g. fileFilter "Archive files", extension ".ehv" and debug extension
				// ".dbg", the filter becomes "Archive files (*.dbg)|*.dbg|Archive files
				// (*.ehv)|*.ehv", so the debug type is listed first and preselected.
				if (_nlsArchiveFileDebugExtension.Length > 0)
				{
					filter = string.Format("{0} (*{2})|*{2}|{0} (*{1})|*{1}", _nlsArchiveFileFilter, _nlsArchiveFileExtension, _nlsArchiveFileDebugExtension);
				}
				else
				{
					filter = string.Format("{0} (*{1})|*{1}", _nlsArchiveFileFilter, _nlsArchiveFileExtension);
				}

				// The folder sent by the view replaces any previous folder on each call.
				_openFileDialog.InitialDirectory = initialFolderPath;
				_openFileDialog.Filter = filter;
				DialogResult dlgResult = _openFileDialog.ShowDialog(this);

				// On cancel the view receives an empty string as the path.
				string selectedFilePath = string.Empty;
				if (dlgResult == DialogResult.OK)
				{
					// return selected file path	
					selectedFilePath = _openFileDialog.FileName;
					
					// remember last folder
					_openFileDialog.InitialDirectory = new FileInfo(_openFileDialog.FileName).DirectoryName;
				}
				((IViewSupporter)DtmMessagingManager).MessagesToDtm.HandleMessage(InvokeId, viewId, MessageIds.MessageResultId("AssistBrowseVerificationArchiveFileToOpen"), selectedFilePath);
			}
			catch (Exception ex)
			{
				if (DtmMessagingManager != null)
				{
					DtmMessagingManager.LogException(InvokeId, viewId, ex);
				}
			}
		}

		private void AssistBrowseVerificationArchiveFileToSave(string viewId, string initialFolderPath)
		{
			try
			{
				// display file selection dialog
				string filter = "Verification archives (*.ehv)|*.ehv";				
				// Same filter rules as the open dialog; with a debug extension its entry comes
				// first.
				if (_nlsArchiveFileDebugExtension.Length > 0)
				{
					filter = string.Format("{0} (*{2})|*{2}|{0} (*{1})|*{1}", _nlsArchiveFileFilter, _nlsArchiveFileExtension, _nlsArchiveFileDebugExtension);
				}
				else
				{
					filter = string.Format("{0} (*{1})|*{1}", _nlsArchiveFileFilter, _nlsArchiveFileExtension);
				}

				_saveFileDialog.InitialDirectory = initialFolderPath;
				_saveFileDialog.Filter = filter;
				DialogResult dlgResult = _saveFileDialog.ShowDialog(this);

				string selectedFilePath = string.Empty;
				// Cancel sends an empty path; the dialog has CheckFileExists off, so a new file
				// name is accepted.
				if (dlgResult == DialogResult.OK)
				{
					// return selected file path	
					selectedFilePath = _saveFileDialog.FileName;
					
					// remember last folder
					_saveFileDialog.InitialDirectory = new FileInfo(_saveFileDialog.FileName).DirectoryName;
				}
				((IViewSupporter)DtmMessagingManager).MessagesToDtm.HandleMessage(InvokeId, viewId, MessageIds.MessageResultId("AssistBrowseVerificationArchiveFileToSave"), selectedFilePath);
			}
			catch (Exception ex)
			{
				if (DtmMessagingManager != null)
				{
					DtmMessagingManager.LogException(InvokeId, viewId, ex);
				}
			}
		}

        private void AssistBrowseVerificationReportBuilderSettingsOutputFolder(string viewId, string initialFolderPath)
        {
            try
            {
                // display folder selection dialog
                if (!string.IsNullOrEmpty(initialFolderPath))
                {
                    // An empty or null folder keeps the dialog's previous selection.
                    _folderBrowserDialog.SelectedPath = initialFolderPath;
                }
                DialogResult dlgResult = _folderBrowserDialog.ShowDialog(this);

                // On cancel the view receives an empty string as the path.
                string folderPath = string.Empty;
                if (dlgResult == DialogResult.OK)
                {
                    folderPath = _folderBrowserDialog.SelectedPath;
                }

                // return selected folder path	
                ((IViewSupporter)DtmMessagingManager).MessagesToDtm.HandleMessage(InvokeId, viewId, MessageIds.MessageResultId("AssistBrowseVerificationReportBuilderSettingsOutputFolder"), folderPath);
            }
            catch (Exception ex)
            {
                if (DtmMessagingManager != null)
                {
                    DtmMessagingManager.LogException(InvokeId, viewId, ex);
                }
            }
        }

        private string GetLabelOfTaggedElement(XmlElement element, string tagValue)
		{	
			// Builds an XPath that picks the first LabelItem child whose tag attribute equals the
			// given value, e.g. LabelItem[@tag='fileFilter'].
			string xpathExpression = "LabelItem[@tag='" + tagValue + "']";

			XmlElement labelElement = element.SelectSingleNode(xpathExpression) as XmlElement;
			if (labelElement != null)
			{
				// GetAttribute gives an empty string when the element has no label attribute.
				return labelElement.GetAttribute("label");
			}

			return string.Empty;
		}


		/// <summary>
		/// On the first call the view is created, docked hidden, initialized with the messaging
		/// manager, its Angular app started, then shown and registered; later calls only make the
		/// stored view visible again.
		/// </summary>
		private void CreateAndStartView<T>(ref T viewControl, string viewId, string name, int tabIndex) where T : ViewUserControlBase, new()
		{
			SetOtherViewsInvisible(viewId);

			if (viewControl == null)
			{
				// create and initialize user control for operator panel view
				T newView = new T();
				
				// The view is added to Controls hidden, so it is not shown before its app has
				// started.
				InitializeView(newView, name, tabIndex);
				newView.Initialize(DtmMessagingManager, InvokeId, viewId); 
				newView.StartAngularApp("SyneNoMainUI");

				// make the view visible
				newView.Visible = true;

				// register view for messaging
				DtmMessagingManager.RegisterView(newView);

				viewControl = newView;
			}
			else
			{
				// make the existing view visible
				viewControl.Visible = true;
			}
		}

		private void TerminateView(ViewUserControlBase viewControl)
		{
			// terminate user control for view
			if (viewControl != null)
			{
				// The Angular app is stopped before the view's own Terminate runs.
				viewControl.TerminateAngularApp();
				viewControl.Terminate(); // see Terminate method
			}
		}

		private void SetViewInvisible(ViewUserControlBase viewControl)
		{
			// set visibility of user control for view
			if (viewControl != null)
			{
				viewControl.Visible = false;
			}
		}


		private void SetOtherViewsInvisible(string viewIdOfVisibleView)
		{
		}

		private void ApplyEssentialObjectsLicense()
		{
			// License for Essential Objects Web Browser Control
			EO.WebBrowser.Runtime.AddLicense(
				"YOUR-EO-WEBBROWSER-LICENSE-KEY"
				); 
		}

        #region Component Designer generated code
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only managed cleanup when disposing is true; base disposal runs in both cases.
			if( disposing && (_components != null) )
			{
				_components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Designer generated code

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
			// 
			// MainUi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "MainUI";
			this.Size = new System.Drawing.Size(755, 366);
			this.ResumeLayout(false);
		}
		#endregion


		private void InitializeView(UserControl view, string name, int tabIndex)
		{	
			// Layout is suspended while the view's properties are set and it is added, so they are
			// applied together.
			SuspendLayout();
			// 
			// view
			// 
			view.Dock = System.Windows.Forms.DockStyle.Fill;
			view.Location = new Point(0, 0);
			view.Name = name;
			// Dock Fill resizes the view to this control's client area once layout runs, so this
			// size only holds until then.
			view.Size = new Size(755, 341);
			view.Visible = false;
			view.TabIndex = tabIndex;
			Controls.Add(view);
			ResumeLayout(false);
		}


		#endregion
	}
}
