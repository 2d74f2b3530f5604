/*
 * Gathers summary data for one policy situation: its risks, keyed by InputOutputData.RiskKey built
 * from situation id and formula code, and its variables. AddRiskData creates a risk entry, makes
 * it CurrentRiskData, and adds it to Risks.
 */
using System.Collections.Generic;
using System.Data;
using LanvoRo;

namespace QuateNo.Policies
{
    class SummaryPolicyData
    {
        public int SituationId { get; set; }
        public DataRow PolicySituationDataRow { get; set; }
        public string Number { get; set; }
        public decimal? Bonus { get; set; }
        public byte? Bonus050Years { get; set; }

        public Dictionary<string, SummaryRiskData> Risks = new Dictionary<string, SummaryRiskData>();
        public CaseInsenzitiveStringDictionary<SummaryVariableData> Variables = new CaseInsenzitiveStringDictionary<SummaryVariableData>();
        public PolicyOperation PolicyOperation { get; set; }

        public void AddRiskData(int situationID, string number, string formulaCode, bool isSelectedFormula, DataRow riskSituationDataRow)
        {
            string key = InputOutputData.RiskKey(situationID, formulaCode);
            CurrentRiskData = new SummaryRiskData { PolicyData = this, SituationId = situationID, Number = number, FormulaCode = formulaCode, Key = key, IsSelectedFormula = isSelectedFormula };

            CurrentRiskData.Bonus = null;
            CurrentRiskData.Bonus050Years = null;

            // The 50-year bonus is read only when a bonus value exists; without riss_bonus_value
            // both stay null.
            if (!riskSituationDataRow.IsNull("riss_bonus_value"))
            {
                CurrentRiskData.Bonus = riskSituationDataRow.AsDecimal("riss_bonus_value");
                if (!riskSituationDataRow.IsNull("riss_bonus50_years"))
                {
                    CurrentRiskData.Bonus050Years = riskSituationDataRow.AsByte("riss_bonus50_years");
                }
            }

            // Add throws on a duplicate key, and CurrentRiskData has already been replaced by
            // then.
            Risks.Add(key, CurrentRiskData);
        }


        /// <summary>
        /// Refers to the risk most recently passed to AddRiskData; null before the first call.
        /// </summary>
        public SummaryRiskData CurrentRiskData { get; private set; }

    }
}
