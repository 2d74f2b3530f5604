/*
 * Gives typed access to rows of ris_risks_situations_main_invoices, each pairing an integer risk
 * situation id with an invoice id, and adds new rows to that table. As in the risks-situations
 * wrapper, the row class reads and writes its columns directly in the DataRow, and the table class
 * checks the table name before Add fills, defaults and attaches a new row.
 */
using System;
using System.Data;

#pragma warning disable 1591

namespace LanvoRo
{
// ----------------------------------------------------------------------
public class RowRisRisksSituationsMainInvoices
{
private System.Data.DataRow  dataRow;

public virtual System.Data.DataRow Row { get { return dataRow; } set { dataRow = value; } }

public RowRisRisksSituationsMainInvoices(System.Data.DataRow row) { Row = row; }
public RowRisRisksSituationsMainInvoices() { } 

 public virtual int RismiRiskSituationId
{
    get { return Row.ValueInt("rismi_risk_situation_id"); }
    set { Row["rismi_risk_situation_id"] = value; }
}

 public virtual int RismiInvoiceId
{
    get { return Row.ValueInt("rismi_invoice_id"); }
    set { Row["rismi_invoice_id"] = value; }
}

}

// ----------------------------------------------------------------------
public class TableRisRisksSituationsMainInvoices
{
    private System.Data.DataTable dataTable;

    public System.Data.DataTable Table { get { return dataTable; } set { dataTable = value; } }

    public TableRisRisksSituationsMainInvoices(System.Data.DataTable table)
    {
        if (table==null) table = DBC.GetTableTypeInstance("ris_risks_situations_main_invoices");
        if (!table.TableName.Equals("ris_risks_situations_main_invoices")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "ris_risks_situations_main_invoices"));
        Table = table;
    }
    
    public TableRisRisksSituationsMainInvoices() { } 

    /// <summary>
    /// Neither argument is nullable, so both columns always receive a value. If the schema makes
    /// the pair a key, adding the same pair twice throws at Rows.Add.
    /// </summary>
    public RowRisRisksSituationsMainInvoices Add(int  rismiRiskSituationId, int  rismiInvoiceId)
    {
        DataRow row = this.Table.NewRow(); 
        RowRisRisksSituationsMainInvoices r = new RowRisRisksSituationsMainInvoices(row);
        r.RismiRiskSituationId = rismiRiskSituationId;
        r.RismiInvoiceId = rismiInvoiceId;
        DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
        Table.Rows.Add(row);            
        return r;
    }                
}
}
#pragma warning restore 1591
