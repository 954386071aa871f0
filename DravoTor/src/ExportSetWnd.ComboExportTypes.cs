/*
 * Maps each export data type to the export formats it allows: channel status gets the default set,
 * while step settings, cycle, step and record layers and logs allow only SQL export.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static DravoTor.ExportEnum;

namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        /// <summary>
        /// The map is static with a public setter, so replacing or editing it affects every
        /// ExportSetWnd instance.
        /// </summary>
        public static Dictionary<ExportDataType, ExportEnum.ExportType[]> DicComboExportType { get; set; } = new Dictionary<ExportDataType, ExportEnum.ExportType[]>() {
            { ExportDataType.ChlStatus ,DefaultExportType },
            { ExportDataType.StepSet ,new ExportType[]{ ExportType.ExportSql }},
            { ExportDataType.CycleLayer ,new ExportType[]{ ExportType.ExportSql }},
            { ExportDataType.StepLayer ,new ExportType[]{ ExportType.ExportSql }},
            { ExportDataType.RecordLayer ,new ExportType[]{ ExportType.ExportSql }},
            { ExportDataType.Log ,new ExportType[]{ ExportType.ExportSql }},
            };
    }
}
