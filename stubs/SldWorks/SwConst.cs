// Stands in for the SolidWorks constant enums (SwConst): the members the project names.
namespace SwConst
{
    public enum swDocumentTypes_e { swDocNONE = 0, swDocPART = 1, swDocASSEMBLY = 2, swDocDRAWING = 3 }
    public enum swOpenDocOptions_e { swOpenDocOptions_Silent = 1 }
    public enum swFileSaveError_e { swGenericSaveError = 1 }
    /// <summary>
    /// Has no members here, unlike the SolidWorks enum, which lists the save warnings.
    /// </summary>
    public enum swFileSaveWarning_e { }
    public enum swSaveAsVersion_e { swSaveAsCurrentVersion = 0, swSaveAsFormatProE = 2, swSaveAsDetachedDrawing = 4 }
    public enum swSaveAsOptions_e { swSaveAsOptions_Silent = 1, swSaveAsOptions_Copy = 2, swSaveAsOptions_DetachedDrawing = 128 }
    public enum swExportDataFileType_e { swExportPdfData = 1 }
    public enum swExportDataSheetsToExport_e { swExportData_ExportAllSheets = 1, swExportData_ExportCurrentSheet = 2 }
    public enum swUserPreferenceToggle_e { swShowDetailingTableDialog = 1, swSaveAsCurrentVersion = 2 }
    public enum swDwgPaperSizes_e { swDwgPapersUserDefined = 12 }
    public enum swDwgTemplates_e { swDwgTemplateNone = 13 }
    public enum swComponentSuppressionState_e { swComponentSuppressed = 0, swComponentFullyResolved = 2 }
    public enum swComponentVisibilityState_e { swComponentHidden = 0, swComponentVisible = 1 }
}
