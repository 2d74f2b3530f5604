/*
 * Collects per-client query parameters from a policy row. The constructor sets the branch, client,
 * culture and language, while the document id, number and data tables are left for their setters.
 * BarCode is computed on every read from ClientId and DocumentId, so it reflects whatever
 * DocumentId holds at that moment.
 */
using System;
using System.Data;

using System.Security.Cryptography;

using LanvoRo;
using TalmeRex;

namespace QuateNo.DocCollections
{
    public class QueryParams
    {
        private TTDataLanguageTypesEnum _language;

        public int BranchId { get; set; }
        public int ClientId { get; set; }
        public int DocumentId { get; set; }
        public DataTable PoliciesTable { get; set; }
        public DataTable PoliciesSituationsTable { get; set; }
        public DataTable InvoicesTable { get; set; }
        public DataTable AdvancesTable { get; set; }
        public DataTable RisksTable { get; set; }
        public DataTable RiskSituationsTable { get; set; }

        public string CultureCode { get; set; }

        public TTDataLanguageTypesEnum Language { get { return _language; } }

        /// <summary>
        /// SP/FORMS v2: parametrize and unificate stored procedures 
        /// moved here, used also for DP
        /// </summary>
        public string Number { get; set; }

        public string BarCode
        {
            get
            {
                return new QuateNo.Common.BarCode().Encrypt(ClientId, DocumentId);
            }
        }



        public QueryParams(DataRow r)
        {
            BranchId = r.AsInt("pol_branch_id");
            ClientId = r.AsInt("pol_client_id");
            CultureCode = r.AsString("cli_culture_code");
            string lng = r.ValueString("clt_language_code", "");
            // An empty or unknown language code throws ArgumentException instead of falling back
            // to a default.
            if (!Enum.TryParse<TTDataLanguageTypesEnum>(lng, out _language))
                throw new ArgumentException(string.Format("Invalid value for language code: {0}", lng));
        }

    }
}
