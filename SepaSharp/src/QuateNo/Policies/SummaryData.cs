/*
 * Two plain data holders with no validation or calculation, filled through their property setters.
 * The first keeps a situation id, formula code, key, number, optional bonus values, a selection
 * flag, a link to policy data and a map of variable data; the second keeps a tax id and code, two
 * decimal amounts, a setup date, an included-in-net flag and a link to one variable.
 */
using System;
using LanvoRo;

namespace QuateNo.Policies
{
    class SummaryRiskData
    {
        private int situationId;
        private string formulaCode;
        private string key;
        private string number;
        /// <summary>
        /// Nullable, so a missing bonus stays distinct from a zero bonus.
        /// </summary>
        private decimal? bonus;
        private byte? bonus050Years;
        private bool isSelectedFormula;
        private SummaryPolicyData policyData;

        public int SituationId { get => situationId; set => situationId = value; }
        public string FormulaCode { get => formulaCode; set => formulaCode = value; }
        public string Key { get => key; set => key = value; }
        public string Number { get => number; set => number = value; }
        public decimal? Bonus { get => bonus; set => bonus = value; }
        public byte? Bonus050Years { get => bonus050Years; set => bonus050Years = value; }
        public bool IsSelectedFormula { get => isSelectedFormula; set => isSelectedFormula = value; }
        public SummaryPolicyData PolicyData { get => policyData; set => policyData = value; }


        /// <summary>
        /// Public field created with each instance, so callers can add entries without creating the
        /// map first.
        /// </summary>
        public CaseInsenzitiveStringDictionary<SummaryVariableData> Variables = new CaseInsenzitiveStringDictionary<SummaryVariableData>();
    }

    class SummaryTaxData
    {
        private int id;
        private string code;
        /// <summary>
        /// Both amounts are non-nullable and read as zero until set.
        /// </summary>
        private Decimal taxValue;
        private Decimal invoiceTaxValue;
        private DateTime dateSetup;
        private bool includedInNet;
        private SummaryVariableData variableData;

        public int Id { get => id; set => id = value; }
        public string Code { get => code; set => code = value; }
        public decimal TaxValue { get => taxValue; set => taxValue = value; }
        public decimal InvoiceTaxValue { get => invoiceTaxValue; set => invoiceTaxValue = value; }
        public DateTime DateSetup { get => dateSetup; set => dateSetup = value; }
        public bool IncludedInNet { get => includedInNet; set => includedInNet = value; }
        public SummaryVariableData VariableData { get => variableData; set => variableData = value; }
    }
}
