namespace SepaSharp
{
    using System;
    using System.Data;
    using System.IO;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;

    /// <summary>
    /// Writes the rows left out of a direct-debit file to an .xlsx workbook, so the user can see
    /// and correct them.
    /// </summary>
    public static class SepaRejectExport
    {
        /// <summary>
        /// One sheet "Lignes en erreur": a header row with "Motif" then the source columns, and one
        /// line per excluded row with its reason and values. Numbers stay numbers and dates are
        /// shown as dd/MM/yyyy. An existing file is overwritten.
        /// </summary>
        public static void WriteXlsx(SepaFileResult result, string path)
        {
            var workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Lignes en erreur");
            ICellStyle dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("dd/MM/yyyy");

            IRow header = sheet.CreateRow(0);
            header.CreateCell(0).SetCellValue("Motif");

            int rowIndex = 0;
            foreach (var excluded in result.ExcludedRows)
            {
                DataTable table = excluded.Row.Table;
                if (rowIndex == 0)
                {
                    for (int c = 0; c < table.Columns.Count; c++)
                        header.CreateCell(c + 1).SetCellValue(table.Columns[c].ColumnName);
                }

                IRow line = sheet.CreateRow(++rowIndex);
                line.CreateCell(0).SetCellValue(excluded.Reason);

                for (int c = 0; c < table.Columns.Count; c++)
                {
                    object value = excluded.Row[c];
                    if (value == null || value == DBNull.Value)
                        continue;

                    ICell cell = line.CreateCell(c + 1);
                    if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else if (value is bool)
                        cell.SetCellValue((bool)value);
                    else if (value is decimal || value is double || value is float || value is int || value is long || value is short || value is byte)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(value.ToString());
                }
            }

            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }
    }
}
