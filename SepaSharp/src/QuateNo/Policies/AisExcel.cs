using System;
using System.Globalization;
using Aspose.Cells;
using LanvoRo;
using MelvoRix.Excel;

namespace QuateNo.Policies
{
    /// <summary>
    /// A product's rating workbook as AisExcelFactory gives it (a copy of the cached workbook),
    /// with its sheets and the first cell of each of its workbook names. The names carry column
    /// names: a name of a column of the policy or risk rows takes that column's value, a name
    /// "column__variable code" of a ris_variables column gives that column for the product
    /// variable, and a name "column.field", whose column (acpl_, pcpl_, rcpl_) holds an actor's
    /// id, takes that field of the actor (Tag).
    /// </summary>
    public class AisExcel
    {
        public PridalinExcelWorkBook WorkBook { get; private set; }

        /// <summary>
        /// The values of the actors of the "column.field" names (CplAisActorFields), set by
        /// AisExcelFactory.
        /// </summary>
        public object Tag { get; set; }

        public CaseInsenzitiveStringDictionary<AisExcelSheet> AisSheets { get; private set; }

        /// <summary>
        /// The first cell of each name that refers to cells, by name.
        /// </summary>
        public CaseInsenzitiveStringDictionary<Cell> Names { get; private set; }

        public AisExcel(PridalinExcelWorkBook workBook)
        {
            WorkBook = workBook;
            AisSheets = new CaseInsenzitiveStringDictionary<AisExcelSheet>();
            Names = new CaseInsenzitiveStringDictionary<Cell>();

            foreach (Worksheet sheet in workBook.WorkBook.Worksheets)
                AisSheets.Add(sheet.Name, new AisExcelSheet(sheet));

            foreach (Name name in workBook.WorkBook.Worksheets.Names)
            {
                Range range = name.GetRange();
                if (range == null)
                    continue;
                Names[name.Text] = range[0, 0];

                int dot = name.Text.IndexOf('.');
                if (dot > 0)
                    AisSheets[range.Worksheet.Name].CplActorExcelNames.Add(name.Text, new CplActorExcelName(name.Text.Substring(0, dot), name.Text.Substring(dot + 1)));
            }
        }

        /// <summary>
        /// Writes the value into the cell of the name when the workbook has it; DBNull empties
        /// the cell.
        /// </summary>
        public void SetValue(string name, object value)
        {
            Cell cell;
            if (Names.TryGetValue(name, out cell))
                cell.PutValue(value == DBNull.Value ? null : value);
        }

        /// <summary>
        /// The calculated value of the name as the type given, DBNull for an empty cell. A value
        /// that is not of the type (an error such as #VALUE!) is a calculation error of the name.
        /// </summary>
        public object GetValue(string name, Type type)
        {
            object value = Names[name].Value;
            if (value == null)
                return DBNull.Value;
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.Execution, STRC.MSG_ERR_WORKSHEET_NAME_CALCUL_ERROR, "Excel calculation error", name, Convert.ToString(value));
            }
        }

        public void Calculate()
        {
            WorkBook.WorkBook.CalculateFormula();
        }
    }

    /// <summary>
    /// A sheet of the workbook with the actors' field names whose cells it holds.
    /// </summary>
    public class AisExcelSheet
    {
        public Worksheet Worksheet { get; private set; }

        public CaseInsenzitiveStringDictionary<CplActorExcelName> CplActorExcelNames { get; private set; }

        public AisExcelSheet(Worksheet worksheet)
        {
            Worksheet = worksheet;
            CplActorExcelNames = new CaseInsenzitiveStringDictionary<CplActorExcelName>();
        }
    }

    /// <summary>
    /// A name "Prefix.FieldName": Prefix is the column holding the actor's id (act_cpl or
    /// act_clients, pol_cpl, ris_cpl or ris_risks_situations), FieldName the actor's field.
    /// </summary>
    public class CplActorExcelName
    {
        public string Prefix { get; private set; }
        public string FieldName { get; private set; }

        public CplActorExcelName(string prefix, string fieldName)
        {
            Prefix = prefix;
            FieldName = fieldName;
        }
    }
}
