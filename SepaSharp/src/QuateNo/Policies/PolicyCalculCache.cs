using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoRo;
using TalmeRex;

namespace QuateNo.Policies
{
    /// <summary>
    /// A policy calculation kept by the server under its GUID until it is validated or invoiced:
    /// the calculated DataSet (pol_policies_situations, ris_risks_situations, ris_variables...).
    /// </summary>
    public class PolicyCalculCache
    {
        private static readonly ConcurrentDictionary<string, PolicyCalculCache> _calculs = new ConcurrentDictionary<string, PolicyCalculCache>(StringComparer.OrdinalIgnoreCase);

        public string CalculGuid { get; private set; }

        public DataSet DataSet { get; private set; }

        /// <summary>
        /// The risks the calculation refused, by InputOutputData.RiskKey; they cannot be
        /// validated.
        /// </summary>
        internal Dictionary<string, RiskNotAccepted> RisksNotAccepted { get; set; }

        public PolicyCalculCache(string calculGuid, DataSet dataSet)
        {
            CalculGuid = calculGuid;
            DataSet = dataSet;
            RisksNotAccepted = new Dictionary<string, RiskNotAccepted>();
        }

        /// <summary>
        /// Keeps the calculation under its GUID, replacing any calculation kept under it.
        /// </summary>
        public static void AddCalculToCache(PolicyCalculCache calcul)
        {
            _calculs[calcul.CalculGuid] = calcul;
        }

        /// <summary>
        /// The calculation kept under the GUID; one that is not (or no longer) kept must be done
        /// again.
        /// </summary>
        public static PolicyCalculCache GetCalculFromCache(string calculGuid)
        {
            PolicyCalculCache calcul;
            if (calculGuid == null || !_calculs.TryGetValue(calculGuid, out calcul))
                throw new PridalinException(LanvoRoErrorTypesEnum.NotFound, STRC.MSG_ERR_DATA_MODIFIED_NEED_CALCUL, "Calculation not found", calculGuid);
            return calcul;
        }

        /// <summary>
        /// A copy of the calculated DataSet holding only the risks situations of the request
        /// (PolicyVRisk.CalculRiskSituationID of its policies): the rows of every table with a
        /// risk situation column (its prefix + "risk_situation_id") are kept for the selected
        /// risks only, and the policy situations of those risks only. A requested risk situation
        /// that the calculation does not hold is an error of the response.
        /// </summary>
        public DataSet GetSelectedRisksDataSet(PolicyVRequestDataModel request, PolicyVResponseDataModel response)
        {
            DataSet ds = DataSet.Copy();
            HashSet<int> selected = new HashSet<int>(request.Policies.Where(p => p.Risks != null).SelectMany(p => p.Risks).Select(r => r.CalculRiskSituationID));

            HashSet<int> calculated = new HashSet<int>(ds.Tables["ris_risks_situations"].GetListIntFromColumn("riss_risk_situation_id"));
            foreach (int riskSituationID in selected.Where(id => !calculated.Contains(id)))
                response.Errors.Add(new PolicyError() { Code = STRC.MSG_ERR_DATA_MODIFIED_NEED_CALCUL, RiskSituationID = riskSituationID });

            foreach (DataTable table in ds.Tables)
            {
                string prefix;
                if (!DBC.PrefixesTables.TryGetValue(table.TableName, out prefix) || !table.Columns.Contains(prefix + "risk_situation_id"))
                    continue;
                foreach (DataRow row in table.AsEnumerable().Where(r => !selected.Contains(r.AsInt(prefix + "risk_situation_id"))).ToList())
                    table.Rows.Remove(row);
            }
            List<int> situations = ds.Tables["ris_risks_situations"].GetListIntFromColumn("riss_policy_situation_id");
            foreach (DataRow polsDr in ds.Tables["pol_policies_situations"].AsEnumerable().Where(r => !situations.Contains(r.AsInt("pols_policy_situation_id"))).ToList())
                ds.Tables["pol_policies_situations"].Rows.Remove(polsDr);
            return ds;
        }
    }
}
