// Stand-in for the maker's Garretor.Data library: writes a DataTable to .xlsx with MiniExcel.
using MiniExcelLibs;
using System.Data;

namespace Garretor.Data
{
    public static class ExportExtensions
    {
        /// <summary>
        /// Writes the table to an .xlsx file, the column names as its header row.
        /// </summary>
        public static void Export(this string filePath, DataTable table)
        {
            MiniExcel.SaveAs(filePath, table, overwriteFile: true);
        }
    }
}
