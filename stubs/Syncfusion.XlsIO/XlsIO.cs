// Small working replacement of Syncfusion's XlsIO (the parts the program uses): a workbook of
// rows of text, saved as delimited text with the separator SaveAs is given.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion
    {
        Excel2013,
    }

    public class ExcelEngine
    {
        internal ExcelEngine(IWorkbook workbook)
        {
            Excel = new Application(workbook);
        }

        public IApplication Excel { get; }
    }

    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook this[int index] { get; }
    }

    public interface IWorkbook
    {
        void SaveAs(string fileName, string separator);
    }

    internal sealed class Application : IApplication, IWorkbooks
    {
        private readonly List<IWorkbook> workbooks = new List<IWorkbook>();

        internal Application(IWorkbook workbook)
        {
            workbooks.Add(workbook);
        }

        public IWorkbooks Workbooks => this;

        public IWorkbook this[int index] => workbooks[index];
    }

    /// <summary>A workbook of one sheet, held as rows of cell texts.</summary>
    internal sealed class TextWorkbook : IWorkbook
    {
        private readonly List<string[]> rows;

        internal TextWorkbook(List<string[]> rows)
        {
            this.rows = rows;
        }

        /// <summary>Writes one line per row, the cells joined by the separator.</summary>
        public void SaveAs(string fileName, string separator)
        {
            File.WriteAllLines(fileName, rows.Select(cells => string.Join(separator, cells)));
        }
    }
}
