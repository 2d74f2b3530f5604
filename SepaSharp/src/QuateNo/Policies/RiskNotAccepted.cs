/*
 * Holds one risk situation that was not accepted for a formula, with its error and warning rows;
 * both lists start empty.
 */
using System.Collections.Generic;
using System.Data;

namespace QuateNo.Policies
{
    class RiskNotAccepted
    {
        public int RiskSituationId { get; set; }
        public DataRow RiskSituationDataRow { get; set; }

        public string FormulaCode { get; set; }
        public List<DataRow> Errors { get; set; }
        public List<DataRow> Warnings { get; set; }

        public RiskNotAccepted()
        {
            Errors = new List<DataRow>();
            Warnings = new List<DataRow>();
        }
    }
}
