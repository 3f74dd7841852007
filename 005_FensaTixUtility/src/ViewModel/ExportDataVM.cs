using System.Data;

namespace FensaTix.Utility.ViewModel
{
    /// <summary>
    /// Inherits the success and error fields, so a column description can also report an export
    /// result through ExportedPath.
    /// </summary>
    public class ExportViewModel : ResponseVM
    {
        public string DisplayColumnName { get; set; }
        public string DBColumnName { get; set; }
        public string ExportedPath { get; set; }

        public ExportViewModel() { }
        public ExportViewModel(string dbColumnName, string displayColumnName)
        {
            DisplayColumnName = displayColumnName;

            DBColumnName = dbColumnName;
        }

        public static ExportViewModel Create(string dbColumnName, string displayColumnName)
            => new ExportViewModel(dbColumnName, displayColumnName);

        /// <summary>
        /// Uses the database column name as its display name unchanged.
        /// </summary>
        public static ExportViewModel Create(string dbColumnName)
            => Create(dbColumnName, dbColumnName);


        /// <summary>
        /// Builds the display name by putting a space before each capital letter, for example
        /// "BranchName" becomes "Branch Name".
        /// </summary>
        public static ExportViewModel CreateWithSpace(string dbColumnName)
        {
            // add a space inbetween
            string displayName = dbColumnName.AddSpaceInFrontCapital();
            return Create(dbColumnName, displayName);
        }
    }

    /// <summary>
    /// Describes one sheet, with a zero-based row and column where the table is written.
    /// </summary>
    public class DataTableViewModel
    {
        public DataTableViewModel() { }

        /// <summary>
        /// This is the constructor that you use
        /// </summary>
        /// <param name="dt">Datatable</param>
        /// <param name="sheetName">name of the sheet to be export</param>
        /// <param name="startRow">the 0 index start row, 0 refer to A1, 1 refer to A2</param>
        /// <param name="startCol">0 is column A, 1 is column B</param>
        /// <param name="header">whether to include header row or not</param>
        public DataTableViewModel(DataTable dt, string sheetName, int startRow = 0, int startCol = 0, bool header = true)
        {
            Table = dt;
            SheetName = sheetName;
            this.startRow = startRow;
            this.startCol = startCol;
            this.header = header;

        }
        public DataTable Table { get; set; }
        public string SheetName { get; set; }
        public int startRow { get; set; }
        public int startCol { get; set; }
        public bool header { get; set; }

    }
}
