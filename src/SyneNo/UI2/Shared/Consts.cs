/*
 * Extends the shared UI2 constants with names specific to this DTM. The constants cover menus,
 * wizards and their chapters, info data, device and verification summaries, report settings, the
 * verification archive and history formats, table and chart models, and icon keys. The file also
 * adds a view id, a DTM function id and file or folder names. XmlConsts inherits from
 * InterDtmShared.UI2.XmlConsts, so one type name reaches both layers. ViewIds and
 * FileAndFolderNames here only share names with the shared classes and inherit nothing from them.
 */
namespace SyneNo.UI2.Shared
{
    /// <summary>
    /// The base chain is InterDtmShared.UI2.XmlConsts, then CsBaseLibrary.XmlConsts, so XmlConsts.X
    /// resolves constants from all three levels. A const added here with the same name as a base
    /// one would hide the base one. SgfXmlConsts is outside this chain, so the Wizard, Menu,
    /// HelpData and InfoData main tags still come from that class.
    /// </summary>
    internal class XmlConsts : InterDtmShared.UI2.XmlConsts
    {
        // From here on, additional DTM specific XML constants are defined
        // They should be separated from the XML constants of the general UI2 core

        // DTM class model specific tags =================================================================

        // MainOperationApp ----------------------------------------------------------------
        internal const string Tag_MainOperationApp_Main = "MainOperationApp";

        // Menu ----------------------------------------------------------------
        internal const string Value_MenuItem_Guidance = "menuItem_Guidance";
        /// <summary>
        /// Menu ids follow the menuItem_&lt;Name&gt; pattern of the shared Value_MenuItem_HomePage.
        /// In every entry of this group, the part of the constant name after Value_MenuItem_ equals
        /// the suffix of its value.
        /// </summary>
        internal const string Value_MenuItem_WizardDashboard = "menuItem_WizardDashboard";
        internal const string Value_MenuItem_GenerateAndReadOut = "menuItem_GenerateAndReadOut";
        internal const string Value_MenuItem_ReadOut = "menuItem_ReadOut";
        internal const string Value_MenuItem_Handling = "menuItem_Handling";
        internal const string Value_MenuItem_Statistics = "menuItem_Statistics";
        internal const string Value_MenuItem_System = "menuItem_System";
        internal const string Value_MenuItem_Settings = "menuItem_Settings";
        internal const string Value_MenuItem_SupportedDevices = "menuItem_SupportedDevices";
        internal const string Value_MenuItem_Info = "menuItem_Info";
        internal const string Value_MenuItem_OpenSourceLicenses = "menuItem_OpenSourceLicenses";

        // Wizards ----------------------------------------------------------------
        internal const string Value_Wizard_GenerateAndReadOut = "wizard_GenerateAndReadOut";
        /// <summary>
        /// Each chapter id is the wizard id plus an underscore and the chapter name. For example,
        /// wizard_GenerateAndReadOut + _LoginChapter gives wizard_GenerateAndReadOut_LoginChapter.
        /// The values are written out in full, so changing a wizard id does not change its chapter
        /// ids. This wizard has seven chapters, from login to import/export.
        /// </summary>
        internal const string Value_Wizard_GenerateAndReadOut_LoginChapter = "wizard_GenerateAndReadOut_LoginChapter";
        internal const string Value_Wizard_GenerateAndReadOut_ExecutionChapter = "wizard_GenerateAndReadOut_ExecutionChapter";
        internal const string Value_Wizard_GenerateAndReadOut_ExtendedChapter = "wizard_GenerateAndReadOut_ExtendedChapter";
        internal const string Value_Wizard_GenerateAndReadOut_ProgressChapter = "wizard_GenerateAndReadOut_ProgressChapter";
        internal const string Value_Wizard_GenerateAndReadOut_ResultChapter = "wizard_GenerateAndReadOut_ResultChapter";
        internal const string Value_Wizard_GenerateAndReadOut_ReportChapter = "wizard_GenerateAndReadOut_ReportChapter";
        internal const string Value_Wizard_GenerateAndReadOut_ImportExportChapter = "wizard_GenerateAndReadOut_ImportExportChapter";

        /// <summary>
        /// ReadOut begins with a data source chapter instead of login and execution. It reuses the
        /// Result, Report and ImportExport chapter names, and the wizard prefix keeps the ids
        /// apart: wizard_ReadOut_ResultChapter versus wizard_GenerateAndReadOut_ResultChapter.
        /// </summary>
        internal const string Value_Wizard_ReadOut = "wizard_ReadOut";
        internal const string Value_Wizard_ReadOut_DataSourceChapter = "wizard_ReadOut_DataSourceChapter";
        internal const string Value_Wizard_ReadOut_ResultChapter = "wizard_ReadOut_ResultChapter";
        internal const string Value_Wizard_ReadOut_ReportChapter = "wizard_ReadOut_ReportChapter";
        internal const string Value_Wizard_ReadOut_ImportExportChapter = "wizard_ReadOut_ImportExportChapter";

        /// <summary>
        /// Handling has three chapters: data source, maintenance and import/export.
        /// </summary>
        internal const string Value_Wizard_Handling = "wizard_Handling";
        internal const string Value_Wizard_Handling_DataSourceChapter = "wizard_Handling_DataSourceChapter";
        internal const string Value_Wizard_Handling_MaintenanceChapter = "wizard_Handling_MaintenanceChapter";
        internal const string Value_Wizard_Handling_ImportExportChapter = "wizard_Handling_ImportExportChapter";

        /// <summary>
        /// Statistics has six chapters, from data source through verification history, template
        /// definition and chart to report and import/export.
        /// </summary>
        internal const string Value_Wizard_Statistics = "wizard_Statistics";
        internal const string Value_Wizard_Statistics_DataSourceChapter = "wizard_Statistics_DataSourceChapter";
        internal const string Value_Wizard_Statistics_VerificationHistoryChapter = "wizard_Statistics_VerificationHistoryChapter";
        internal const string Value_Wizard_Statistics_TemplateDefinitionChapter = "wizard_Statistics_TemplateDefinitionChapter";
        internal const string Value_Wizard_Statistics_ChartChapter = "wizard_Statistics_ChartChapter";
        internal const string Value_Wizard_Statistics_ReportChapter = "wizard_Statistics_ReportChapter";
        internal const string Value_Wizard_Statistics_ImportExportChapter = "wizard_Statistics_ImportExportChapter";

        /// <summary>
        /// Unlike the chapter ids above, this value names no wizard, so on its own it does not tell
        /// which wizard it belongs to.
        /// </summary>
        internal const string Value_Wizard_FinalChapter = "wizard_FinalChapter";

        /// <summary>
        /// These generic keys run from label1 to label5. The same strings label1 to label4 appear
        /// again as Tag_InfoData_Entry_Label1 to Label4, so a value alone does not show which group
        /// it came from.
        /// </summary>
        internal const string Value_Wizard_Label1 = "label1";
        internal const string Value_Wizard_Label2 = "label2";
        internal const string Value_Wizard_Label3 = "label3";
        internal const string Value_Wizard_Label4 = "label4";
        internal const string Value_Wizard_Label5 = "label5";

        // InfoData ----------------------------------------------------------------
        internal const string Tag_InfoData_SetupInformation = "SetupInformation";
        /// <summary>
        /// Each setup field comes as a label key followed by a value key, for example
        /// setupNameLabel and setupName. The version and manufacturer fields follow the same
        /// pattern.
        /// </summary>
        internal const string Tag_InfoData_SetupNameLabel = "setupNameLabel";
        internal const string Tag_InfoData_SetupName = "setupName";
        internal const string Tag_InfoData_SetupVersionLabel = "setupVersionLabel";
        internal const string Tag_InfoData_SetupVersion = "setupVersion";
        internal const string Tag_InfoData_SetupManufacturerLabel = "setupManufacturerLabel";
        internal const string Tag_InfoData_SetupManufacturer = "setupManufacturer";

        /// <summary>
        /// This has the same value, "DtmInformation", as the inherited Tag_DtmInformation_Main, so
        /// both are XmlConsts members with equal strings. Code that matches by value cannot tell
        /// them apart.
        /// </summary>
        internal const string Tag_InfoData_DtmInformation = "DtmInformation";
        internal const string Tag_InfoData_DtmNameLabel = "dtmNameLabel";
        internal const string Tag_InfoData_DtmName = "dtmName";
        internal const string Tag_InfoData_DtmVersionLabel = "dtmVersionLabel";
        internal const string Tag_InfoData_DtmVersion = "dtmVersion";
        /// <summary>
        /// The DTM date follows the same label and value pairing as name and version.
        /// </summary>
        internal const string Tag_InfoData_DtmDateLabel = "dtmDateLabel";
        internal const string Tag_InfoData_DtmDate = "dtmDate";

        /// <summary>
        /// The SupportedDevices group is followed by a Section tag for its subdivisions.
        /// </summary>
        internal const string Tag_InfoData_SupportedDevices = "SupportedDevices";
        internal const string Tag_InfoData_Section = "Section";

        /// <summary>
        /// An Entry carries up to four numbered label keys; the Label5 found in the wizard group
        /// has no counterpart here.
        /// </summary>
        internal const string Tag_InfoData_Entry = "Entry";
        internal const string Tag_InfoData_Entry_Label1 = "label1";
        internal const string Tag_InfoData_Entry_Label2 = "label2";
        internal const string Tag_InfoData_Entry_Label3 = "label3";
        internal const string Tag_InfoData_Entry_Label4 = "label4";

        internal const string Tag_InfoData_Copyright = "Copyright";
        internal const string Tag_InfoData_CopyToClipboard = "CopyToClipboard";


        // DeviceSummaryData ----------------------------------------------------------------
        internal const string Tag_DeviceSummaryData_Main = "DeviceSummaryData";
        /// <summary>
        /// Keys for the device summary: tag, name, serial number, access status, connection state
        /// and heartbeat state.
        /// </summary>
        internal const string Value_DeviceSummaryData_DeviceTag = "deviceTag";
        internal const string Value_DeviceSummaryData_DeviceName = "deviceName";
        internal const string Value_DeviceSummaryData_DeviceSerialNumber = "deviceSerialNumber";
        internal const string Value_DeviceSummaryData_DeviceAccessStatus = "deviceAccessStatus";
        internal const string Value_DeviceSummaryData_ConnectionState = "connectionState";
        internal const string Value_DeviceSummaryData_HeartbeatState = "heartbeatState";

        /// <summary>
        /// The verification summary holds two numbered timestamp and result pairs: timestamp1 goes
        /// with verificationResult1, and timestamp2 with verificationResult2.
        /// </summary>
        internal const string Tag_VerificationSummaryData_Main = "VerificationSummaryData";
        internal const string Value_VerificationSummaryData_VerificationArchive = "verificationArchive";
        internal const string Value_VerificationSummaryData_Timestamp1 = "timestamp1";
        internal const string Value_VerificationSummaryData_Timestamp2 = "timestamp2";
        internal const string Value_VerificationSummaryData_VerificationResult1 = "verificationResult1";
        internal const string Value_VerificationSummaryData_VerificationResult2 = "verificationResult2";

        // Settings ----------------------------------------------------------------
        internal const string Tag_Settings_Main = "Settings";
        /// <summary>
        /// The report builder settings keys, listed after the Settings main tag.
        /// </summary>
        internal const string Tag_VerificationReportBuilderSettings_Main = "VerificationReportBuilderSettings";
        /// <summary>
        /// The constant name ends in OutputFolderPath, but the value is outputFolder. The value is
        /// what gets written or matched.
        /// </summary>
        internal const string Value_VerificationReportBuilderSettings_OutputFolderPath = "outputFolder";
        internal const string Value_VerificationReportBuilderSettings_BrowseOutputFolder = "browseOutputFolder";
        internal const string Value_VerificationReportBuilderSettings_Options = "options";
        /// <summary>
        /// The key reportType is followed by its two listed values, combined and individual.
        /// </summary>
        internal const string Value_VerificationReportBuilderSettings_ReportType = "reportType";
        internal const string Value_VerificationReportBuilderSettings_Combined = "combined";
        internal const string Value_VerificationReportBuilderSettings_Individual = "individual";
        /// <summary>
        /// Each handling key is followed by its own option values: xmlHandling by notCreateXml and
        /// createXml, and htmlHandling by notOpenHtml and openHtml.
        /// </summary>
        internal const string Value_VerificationReportBuilderSettings_XmlHandling = "xmlHandling";
        internal const string Value_VerificationReportBuilderSettings_NotCreateXml = "notCreateXml";
        internal const string Value_VerificationReportBuilderSettings_CreateXml = "createXml";
        internal const string Value_VerificationReportBuilderSettings_HtmlHandling = "htmlHandling";
        internal const string Value_VerificationReportBuilderSettings_NotOpenHtml = "notOpenHtml";
        internal const string Value_VerificationReportBuilderSettings_OpenHtml = "openHtml";
        /// <summary>
        /// pdfHandling lists three options rather than two: notCreatePdf, createPdf and
        /// createAndOpenPdf.
        /// </summary>
        internal const string Value_VerificationReportBuilderSettings_PdfHandling = "pdfHandling";
        internal const string Value_VerificationReportBuilderSettings_NotCreatePdf = "notCreatePdf";
        internal const string Value_VerificationReportBuilderSettings_CreatePdf = "createPdf";
        internal const string Value_VerificationReportBuilderSettings_CreateAndOpenPdf = "createAndOpenPdf";
        /// <summary>
        /// Keys for the report language and a default language code.
        /// </summary>
        internal const string Value_VerificationReportBuilderSettings_ReportLanguage = "reportLanguage";
        internal const string Value_VerificationReportBuilderSettings_DefaultLanguageCode = "defaultLanguageCode";

        // Comment ----------------------------------------------------------------
        internal const string Tag_CommentData_Main = "CommentData";
        /// <summary>
        /// The comment data carries a hierarchy key and a comment key. The string "hierarchy" is
        /// reused by several other groups in this class.
        /// </summary>
        internal const string Value_CommentData_Hierarchy = "hierarchy";
        internal const string Value_CommentData_Comment = "comment";

        // Archive ----------------------------------------------------------------
        internal const string Tag_Archive_Main = "VerificationArchive";
        /// <summary>
        /// Archive names are grouped by prefix: Archive_, then Device_, then Record_. The
        /// capitalization of the values does not follow the Tag_ prefix; for example,
        /// Tag_Device_SerialNumber is "serialNumber".
        /// </summary>
        internal const string Tag_Archive_Information = "ArchiveInformation";
        internal const string Tag_Archive_Information_CreationDate = "CreationDate";
        internal const string Tag_Archive_Information_ArchiveName = "ArchiveName";
        internal const string Tag_Archive_Information_ArchiveSchemaVersion = "ArchiveSchemaVersion";
        /// <summary>
        /// The value "Comments" is shared by four constants: the archive, device, record and
        /// verification history comments.
        /// </summary>
        internal const string Tag_Archive_Information_Comments = "Comments";
        internal const string Tag_Archive_Devices = "Devices";
        internal const string Tag_Device_Main = "Device";
        internal const string Tag_Device_SerialNumber = "serialNumber";
        internal const string Tag_Device_Information = "DeviceInformation";
        internal const string Tag_Device_Information_TagName = "TagName";
        internal const string Tag_Device_Information_DeviceType = "DeviceType";
        internal const string Tag_Device_Information_Comments = "Comments";
        internal const string Tag_Record_Main = "Record";
        /// <summary>
        /// The constant name says VerificationId, but the value is verificationCounter.
        /// Value_VerificationHistory_VerificationId further down is "verificationId", so the two
        /// are different strings despite their similar names.
        /// </summary>
        internal const string Tag_Record_VerificationId = "verificationCounter";
        /// <summary>
        /// This has the same value as Value_VerificationHistory_VerificationDateTime.
        /// </summary>
        internal const string Tag_Record_VerificationDateTime = "verificationDateTime";
        internal const string Tag_Record_Information = "RecordInformation";
        /// <summary>
        /// Record information holds the DD file name together with setup and DTM versions.
        /// </summary>
        internal const string Tag_Record_Information_DDFileName = "DDFileName";
        internal const string Tag_Record_Information_SetupVersion = "SetupVersion";
        internal const string Tag_Record_Information_DtmVersion = "DtmVersion";
        internal const string Tag_Record_Information_Comments = "Comments";
        internal const string Tag_Record_DataSetTree = "DataSetTree";

        /// <summary>
        /// Tag_VerificationHistory_GroupRef has this value with "Ref" appended,
        /// ResultParametersGroupRef.
        /// </summary>
        internal const string Tag_Record_ResultParametersGroup = "ResultParametersGroup";

        internal const string Tag_Record_Parameter = "Parameter";
        internal const string Tag_Record_Role = "Role";

        internal const string Tag_Record_ExternalVerification = "ExternalVerification";

        /// <summary>
        /// The DataSetParameters tag sits beside DataSetTree among the record tags.
        /// </summary>
        internal const string Tag_Record_DataSetParameters = "DataSetParameters";

        /// <summary>
        /// These lower camel case names are the record's item keys: name, label, label reference
        /// and replacement, user level, value, unit and tag.
        /// </summary>
        internal const string Tag_Record_Name = "name";
        internal const string Tag_Record_Label = "label";
        internal const string Tag_Record_LabelRef = "labelRef";
        internal const string Tag_Record_LabelReplace = "labelReplace";
        internal const string Tag_Record_UserLevel = "userLevel";
        internal const string Tag_Record_Value = "value";
        internal const string Tag_Record_Unit = "unit";
        internal const string Tag_Record_Tag = "tag";
        /// <summary>
        /// Enumerated values carry their own label reference, replacement and tag keys, parallel to
        /// the plain labelRef, labelReplace and tag keys.
        /// </summary>
        internal const string Tag_Record_ValueEnumLabelRef = "valueEnumLabelRef";
        internal const string Tag_Record_ValueEnumLabelReplace = "valueEnumLabelReplace";
        internal const string Tag_Record_ValueEnumTag = "valueEnumTag";
        internal const string Tag_Record_IsResultGroup = "isResultGroup";
        internal const string Tag_Record_IsExternalVerification = "isExternalVerification";


        // VerificationHistory ----------------------------------------------------------------
        internal const string Tag_VerificationHistory_Main = "VerificationHistory";

        /// <summary>
        /// The history information tag has its own Comments key, with the same string as the
        /// archive's.
        /// </summary>
        internal const string Tag_VerificationHistory_Information = "VerificationHistoryInformation";
        internal const string Tag_VerificationHistory_Information_Comments = "Comments";

        internal const string Tag_VerificationHistory_Template = "Template";
        internal const string Tag_VerificationHistory_Data = "Data";

        /// <summary>
        /// Line chart names: axes, series, points and statistics. yAxisId is the only lower camel
        /// case value among these tags.
        /// </summary>
        internal const string Tag_VerificationHistory_LineChart = "LineChart";
        internal const string Tag_VerificationHistory_XAxis = "XAxis";
        internal const string Tag_VerificationHistory_YAxis = "YAxis";
        internal const string Tag_VerificationHistory_YAxisId = "yAxisId";
        internal const string Tag_VerificationHistory_Series = "Series";
        internal const string Tag_VerificationHistory_GroupRef = "ResultParametersGroupRef";
        internal const string Tag_VerificationHistory_Point = "Point";
        /// <summary>
        /// The statistics hold the minimum, maximum and mean of Y.
        /// </summary>
        internal const string Tag_VerificationHistory_Statistics = "Statistics";
        internal const string Tag_VerificationHistory_YMin = "YMin";
        internal const string Tag_VerificationHistory_YMax = "YMax";
        internal const string Tag_VerificationHistory_YMean = "YMean";

        /// <summary>
        /// These history keys are distinct from the record keys above for the id, but equal for the
        /// date and time.
        /// </summary>
        internal const string Value_VerificationHistory_VerificationId = "verificationId";
        internal const string Value_VerificationHistory_VerificationDateTime = "verificationDateTime";

        /// <summary>
        /// The RenderedImage tag closes the verification history names.
        /// </summary>
        internal const string Tag_VerificationHistory_RenderedImage = "RenderedImage";


        // RepositorySelection ----------------------------------------------------------------
        internal const string Tag_RepositorySelection_Main = "RepositorySelection";
        /// <summary>
        /// Repository selection keys mostly come in plural and singular pairs: devices and device,
        /// records and record, histories and history.
        /// </summary>
        internal const string Value_RepositorySelection_Hierarchy = "hierarchy";
        internal const string Value_RepositorySelection_Archive = "archive";
        internal const string Value_RepositorySelection_Devices = "devices";
        internal const string Value_RepositorySelection_Device = "device";
        internal const string Value_RepositorySelection_Records = "records";
        internal const string Value_RepositorySelection_Record = "record";
        internal const string Value_RepositorySelection_Histories = "histories";
        internal const string Value_RepositorySelection_History = "history";
        /// <summary>
        /// id and dateTime have the same values as the VerificationResultTable keys below.
        /// </summary>
        internal const string Value_RepositorySelection_SelectableItems = "selectableItems";
        internal const string Value_RepositorySelection_Id = "id";
        internal const string Value_RepositorySelection_DateTime = "dateTime";
        internal const string Value_RepositorySelection_Comment = "comment";


        // VerificationHistoryLinechartDesign ---------------------------------
        internal const string Tag_VerificationHistoryLinechartDesign_Main = "VerificationHistoryLinechartDesign";
        /// <summary>
        /// Keys for the line chart design, covering template, parameter and axes properties.
        /// </summary>
        internal const string Value_VerificationHistoryLinechartDesign_TemplateProperties = "templateProperties";
        internal const string Value_VerificationHistoryLinechartDesign_TemplateName = "templateName";
        internal const string Value_VerificationHistoryLinechartDesign_ParameterProperties = "parameterProperties";
        /// <summary>
        /// The constant name is used as it stands; its value is selectableParameters.
        /// </summary>
        internal const string Value_VerificationHistoryLinechartDesign_SelectableParameterts = "selectableParameters";
        /// <summary>
        /// These are the per-parameter line settings: color, thickness, Y axis position and unit.
        /// </summary>
        internal const string Value_VerificationHistoryLinechartDesign_LineColor = "lineColor";
        internal const string Value_VerificationHistoryLinechartDesign_LineThickness = "lineThickness";
        internal const string Value_VerificationHistoryLinechartDesign_YAxisPosition = "yAxisPosition";
        internal const string Value_VerificationHistoryLinechartDesign_Unit = "unit";
        /// <summary>
        /// The allParameters and axesProperties keys sit with xAxisUnit, the unit setting for the X
        /// axis.
        /// </summary>
        internal const string Value_VerificationHistoryLinechartDesign_AllParameters = "allParameters";
        internal const string Value_VerificationHistoryLinechartDesign_AxesProperties = "axesProperties";
        internal const string Value_VerificationHistoryLinechartDesign_XAxisUnit = "xAxisUnit";


        // VerificationProcedureParameterModel ---------------------------------
        internal const string Tag_VerificationProcedureParameterModel_Main = "VerificationProcedureParameterModel";
        /// <summary>
        /// "hierarchy" is the value of six constants in this class (CommentData,
        /// RepositorySelection, VerificationProcedureParameterModel, VerificationResultTable,
        /// VerificationRecordDetailsTable and GenericParameterModel).
        /// </summary>
        internal const string Value_VerificationProcedureParameterModel_Hierarchy = "hierarchy";


        // VerificationResultTable ---------------------------------
        internal const string Tag_VerificationResultTable_Main = "VerificationResultTable";
        /// <summary>
        /// Result table keys: selectable results, id, date and time, details, and all results.
        /// </summary>
        internal const string Value_VerificationResultTable_Hierarchy = "hierarchy";
        internal const string Value_VerificationResultTable_SelectableResults = "selectableResults";
        internal const string Value_VerificationResultTable_Id = "id";
        internal const string Value_VerificationResultTable_DateTime = "dateTime";
        internal const string Value_VerificationResultTable_Details = "details";
        internal const string Value_VerificationResultTable_AllResults = "allResults";


        // VerificationRecordDetailsTable ---------------------------------
        internal const string Tag_VerificationRecordDetailsTable_Main = "VerificationRecordDetailsTable";
        /// <summary>
        /// This table has only a hierarchy key.
        /// </summary>
        internal const string Value_VerificationRecordDetailsTable_Hierarchy = "hierarchy";


        // VerificationArchiveHandlerData ---------------------------------
        internal const string Tag_VerificationArchiveHandlerData_Main = "VerificationArchiveHandlerData";

        /// <summary>
        /// The archive file path key for the archive handler data.
        /// </summary>
        internal const string Value_ArchiveFilePath = "archiveFilePath";

        /// <summary>
        /// The selector key is followed by four values for a staged archive: save to a new archive
        /// with a default name, save to a new archive, merge into an existing archive, or do not
        /// save.
        /// </summary>
        internal const string Value_SelectSaveStagedArchiveMethod = "selectSaveStagedArchiveMethod";
        internal const string Value_SaveStagedArchiveToNewArchiveWithDefaultFileName = "saveStagedArchiveToNewArchiveWithDefaultFileName";
        internal const string Value_SaveStagedArchiveToNewArchive = "saveStagedArchiveToNewArchive";
        internal const string Value_MergeStagedArchiveIntoExistingArchive = "mergeStagedArchiveIntoExistingArchive";
        internal const string Value_DoNotSaveStagedArchive = "doNotSaveStagedArchive";

        /// <summary>
        /// The openArchive key for opening an archive.
        /// </summary>
        internal const string Value_OpenArchive = "openArchive";

        /// <summary>
        /// The selector key for saving an open archive is followed by three values: save, save to a
        /// new archive, or do not save.
        /// </summary>
        internal const string Value_SelectSaveArchiveMethod = "selectSaveArchiveMethod";
        internal const string Value_SaveArchive = "saveArchive";
        internal const string Value_SaveArchiveToNewArchive = "saveArchiveToNewArchive";
        internal const string Value_DoNotSaveArchive = "doNotSaveArchive";

        /// <summary>
        /// The key for deleting the selected archive items.
        /// </summary>
        internal const string Value_DeleteSelectedArchiveItems = "deleteSelectedArchiveItems";

        /// <summary>
        /// The value is fileFilter, not the constant's name.
        /// </summary>
        internal const string Value_ArchiveFileFilter = "fileFilter";

        /// <summary>
        /// Keys for three queries: unsaved data on closing the UI, unsaved online data, and a
        /// modified archive.
        /// </summary>
        internal const string Value_CloseUiUnsavedDataQuery = "closeUiUnsavedDataQuery";
        internal const string Value_UnsavedOnlineDataQuery = "unsavedOnlineDataQuery";
        internal const string Value_ArchiveIsModifiedQuery = "archiveIsModifiedQuery";

        /// <summary>
        /// The value fileExtension sits beside a separate debug extension key and a message caption
        /// key.
        /// </summary>
        internal const string Value_ArchiveFileExtension = "fileExtension";
        internal const string Value_ArchiveFileDebugExtension = "fileDebugExtension";
        internal const string Value_ArchiveMessageCaption = "messageCaption";

        /// <summary>
        /// Two discard mode values, unsavedOnlineData and archiveDirty, followed by the crosshair
        /// show and hide keys.
        /// </summary>
        internal const string Value_QueryDiscardModeUnsavedOnlineData = "unsavedOnlineData";
        internal const string Value_QueryDiscardModeArchiveDirty = "archiveDirty";
        internal const string Value_ShowCrosshair = "showCrosshair";
        internal const string Value_HideCrosshair = "hideCrosshair";

        // GenericParameterModel ---------------------------------
        internal const string Tag_GenericParameterModel_Main = "GenericParameterModel";
        /// <summary>
        /// The generic parameter model also uses the shared "hierarchy" key.
        /// </summary>
        internal const string Value_GenericParameterModel_Hierarchy = "hierarchy";

        // Icon keys
        internal const string Value_IconKey_VR_Passed = "vr-passed";
        /// <summary>
        /// Verification result icon keys use the "vr-" prefix, unlike the shared "mi-" menu icon
        /// keys in SgfXmlConsts.
        /// </summary>
        internal const string Value_IconKey_VR_Failed = "vr-failed";
        internal const string Value_IconKey_VR_NotRead = "vr-notread";
        internal const string Value_IconKey_VR_NotTested = "vr-nottested";
        internal const string Value_IconKey_VR_NotUsed = "vr-notused";
        internal const string Value_IconKey_VR_NotPlugged = "vr-notplugged";
        internal const string Value_IconKey_VR_Info = "vr-info";
        internal const string Value_IconKey_VR_Ready = "vr-ready";
        internal const string Value_IconKey_VR_Busy = "vr-busy";

    }

    /// <summary>
    /// This is separate from InterDtmShared.UI2.ViewIds, so AnyView is not reachable through this
    /// class.
    /// </summary>
    internal class ViewIds
    {
        internal const string MainOperationView = "MainOperationView";
        
    }

    internal class DtmFunctionIds
    {
        /// <summary>
        /// The id is a string, matching the string functionId parameter of
        /// DtmMessagingManager.Initialize.
        /// </summary>
        internal const string MainOperation = "2020";
       
    }

    /// <summary>
    /// This is separate from InterDtmShared.UI2.FileAndFolderNames, so AngularAppIndexFileName is
    /// not reachable through this class.
    /// </summary>
    internal class FileAndFolderNames
    {
        internal const string MainUI = "DrasaRen";

        /// <summary>
        /// The name for the main operation app, held beside MainUI.
        /// </summary>
        internal const string MainOperationApp = "MainOperationAngularApp";
    }



}
