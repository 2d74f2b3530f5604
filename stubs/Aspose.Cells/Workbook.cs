// Stands in for Aspose.Cells (Aspose is not available): License, LoadOptions, Workbook,
// WorksheetCollection, Worksheet, Cells, Cell, NameCollection, Name and Range, over an NPOI
// workbook (.xls or .xlsx). Only the members MelvoRix and its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// The licence call stays in the callers; this accepts no key and changes nothing.
    /// </summary>
    public class License
    {
        public void SetLicense(string licenseName)
        {
        }
    }

    public class LoadOptions
    {
        /// <summary>
        /// Held only: NPOI parses formulas when it evaluates them.
        /// </summary>
        public bool ParsingFormulaOnOpen { get; set; }
    }

    public class Workbook
    {
        internal IWorkbook Book { get; private set; }

        /// <summary>
        /// An empty .xlsx workbook with one sheet.
        /// </summary>
        public Workbook()
        {
            Book = new XSSFWorkbook();
            Book.CreateSheet("Sheet1");
        }

        /// <summary>
        /// Reads the .xls or .xlsx file whole; the file is closed again before returning.
        /// </summary>
        public Workbook(string file, LoadOptions loadOptions)
        {
            Book = Read(File.ReadAllBytes(file));
        }

        private static IWorkbook Read(byte[] content)
        {
            using (var stream = new MemoryStream(content))
                return WorkbookFactory.Create(stream);
        }

        public WorksheetCollection Worksheets
        {
            get { return new WorksheetCollection(this); }
        }

        /// <summary>
        /// Makes this workbook an independent copy of the source (same format, sheets, names,
        /// values and formulas).
        /// </summary>
        public void Copy(Workbook source)
        {
            using (var stream = new MemoryStream())
            {
                source.Book.Write(stream, true);
                Book = Read(stream.ToArray());
            }
        }

        /// <summary>
        /// Recomputes every formula cell and stores the results in the cells.
        /// </summary>
        public void CalculateFormula()
        {
            IFormulaEvaluator evaluator = Book.GetCreationHelper().CreateFormulaEvaluator();
            evaluator.ClearAllCachedResultValues();
            evaluator.EvaluateAll();
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook _workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            _workbook = workbook;
        }

        public int Count
        {
            get { return _workbook.Book.NumberOfSheets; }
        }

        public Worksheet this[int index]
        {
            get { return new Worksheet(_workbook.Book.GetSheetAt(index)); }
        }

        /// <summary>
        /// The sheet with that name, or null.
        /// </summary>
        public Worksheet this[string sheetName]
        {
            get
            {
                ISheet sheet = _workbook.Book.GetSheet(sheetName);
                return sheet == null ? null : new Worksheet(sheet);
            }
        }

        public NameCollection Names
        {
            get { return new NameCollection(_workbook); }
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal ISheet Sheet { get; }

        internal Worksheet(ISheet sheet)
        {
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
        }

        public Cells Cells
        {
            get { return new Cells(Sheet); }
        }
    }

    public class Cells
    {
        private readonly ISheet _sheet;

        internal Cells(ISheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// The cell at an A1 reference such as "B3"; it is created when missing.
        /// </summary>
        public Cell this[string cellName]
        {
            get
            {
                var reference = new CellReference(cellName);
                return this[reference.Row, reference.Col];
            }
        }

        /// <summary>
        /// The cell at zero-based row and column; it is created when missing.
        /// </summary>
        public Cell this[int row, int column]
        {
            get
            {
                IRow sheetRow = _sheet.GetRow(row) ?? _sheet.CreateRow(row);
                return new Cell(sheetRow.GetCell(column) ?? sheetRow.CreateCell(column));
            }
        }
    }

    public class Cell
    {
        private readonly ICell _cell;

        internal Cell(ICell cell)
        {
            _cell = cell;
        }

        /// <summary>
        /// null (blank), string, double, DateTime (date-formatted number) or bool; for a formula
        /// cell its last calculated result.
        /// </summary>
        public object Value
        {
            get
            {
                CellType type = _cell.CellType == CellType.Formula ? _cell.CachedFormulaResultType : _cell.CellType;
                switch (type)
                {
                    case CellType.Numeric:
                        if (DateUtil.IsCellDateFormatted(_cell))
                            return _cell.DateCellValue;
                        return _cell.NumericCellValue;
                    case CellType.String:
                        return _cell.StringCellValue;
                    case CellType.Boolean:
                        return _cell.BooleanCellValue;
                    case CellType.Error:
                        return FormulaError.ForInt(_cell.ErrorCellValue).String;
                    default:
                        return null;
                }
            }
        }

        public string StringValue
        {
            get { return Convert.ToString(Value); }
        }

        /// <summary>
        /// Writes a value: null clears the cell; numbers, dates and booleans are stored as such,
        /// anything else as its text.
        /// </summary>
        public void PutValue(object value)
        {
            switch (value)
            {
                case null:
                    _cell.SetBlank();
                    break;
                case bool b:
                    _cell.SetCellValue(b);
                    break;
                case DateTime d:
                    _cell.SetCellValue(d);
                    break;
                case string s:
                    // NPOI writes a string into an inline string cell as its value, which the cell's
                    // inline text hides: the cell is blanked first.
                    if (_cell.CellType == CellType.String)
                        _cell.SetBlank();
                    _cell.SetCellValue(s);
                    break;
                case IConvertible c when IsNumber(value):
                    _cell.SetCellValue(c.ToDouble(System.Globalization.CultureInfo.InvariantCulture));
                    break;
                default:
                    _cell.SetCellValue(Convert.ToString(value));
                    break;
            }
        }

        private static bool IsNumber(object value)
        {
            return value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal
                || value is sbyte || value is ushort || value is uint || value is ulong;
        }
    }

    public class NameCollection : IEnumerable<Name>
    {
        private readonly Workbook _workbook;

        internal NameCollection(Workbook workbook)
        {
            _workbook = workbook;
        }

        public int Count
        {
            get { return _workbook.Book.NumberOfNames; }
        }

        public Name this[int index]
        {
            get { return new Name(_workbook, _workbook.Book.GetNameAt(index)); }
        }

        /// <summary>
        /// The name with that text ("Name" for a workbook name, "Sheet!Name" for a sheet's), or null.
        /// </summary>
        public Name this[string text]
        {
            get
            {
                foreach (Name name in this)
                {
                    if (string.Equals(name.Text, text, StringComparison.OrdinalIgnoreCase))
                        return name;
                }
                return null;
            }
        }

        public IEnumerator<Name> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Name
    {
        private readonly Workbook _workbook;
        private readonly IName _name;

        internal Name(Workbook workbook, IName name)
        {
            _workbook = workbook;
            _name = name;
        }

        /// <summary>
        /// The name; a name local to a sheet is written "Sheet!Name".
        /// </summary>
        public string Text
        {
            get { return _name.SheetIndex < 0 ? _name.NameName : _workbook.Book.GetSheetName(_name.SheetIndex) + "!" + _name.NameName; }
        }

        /// <summary>
        /// 0 for a workbook name, else the one-based index of the sheet the name belongs to.
        /// </summary>
        public int SheetIndex
        {
            get { return _name.SheetIndex + 1; }
        }

        /// <summary>
        /// The cells the name refers to, or null when it refers to no cell area (a constant, a
        /// formula, a deleted reference).
        /// </summary>
        public Range GetRange()
        {
            AreaReference area;
            try
            {
                area = new AreaReference(_name.RefersToFormula, _workbook.Book.SpreadsheetVersion);
            }
            catch (Exception)
            {
                return null;
            }
            CellReference first = area.FirstCell, last = area.LastCell;
            string sheetName = first.SheetName ?? (_name.SheetIndex >= 0 ? _workbook.Book.GetSheetName(_name.SheetIndex) : null);
            ISheet sheet = sheetName == null ? null : _workbook.Book.GetSheet(sheetName);
            if (sheet == null)
                return null;
            return new Range(new Worksheet(sheet), first.Row, first.Col, last.Row - first.Row + 1, last.Col - first.Col + 1);
        }
    }

    public class Range
    {
        internal Range(Worksheet worksheet, int firstRow, int firstColumn, int rowCount, int columnCount)
        {
            Worksheet = worksheet;
            FirstRow = firstRow;
            FirstColumn = firstColumn;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public Worksheet Worksheet { get; }

        public int FirstRow { get; }

        public int FirstColumn { get; }

        public int RowCount { get; }

        public int ColumnCount { get; }

        /// <summary>
        /// The cell at row and column offsets inside the range.
        /// </summary>
        public Cell this[int rowOffset, int columnOffset]
        {
            get { return Worksheet.Cells[FirstRow + rowOffset, FirstColumn + columnOffset]; }
        }
    }
}
