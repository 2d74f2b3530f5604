/*
 * Starts a separate database server process and a copy of the service bound to it, and stops both
 * on Dispose. The public constructor serves as the xUnit collection fixture: it builds the
 * "parameters" installation and publishes its Url, ConnectionString and HostFolder in static
 * properties that other test classes read. The internal constructor takes a name and can build
 * further installations, as the import test does. Each installation picks two free ports, launches
 * the database process on a file named after it, seeds table definitions, an admin profile and a
 * user, and then starts the service. If any step after the database process starts fails, Dispose
 * runs before the exception is passed on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using LanvoRo;
using QuateNo.Service;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The parameter export and import make the destination's parameter tables equal to the
    /// snapshot, and the import asks for a database with exactly one branch. Their tests therefore
    /// run on a database of their own: a second SQL Server stand-in, built from the same
    /// LanvoRo/Database, and the program started again under mono-service from a copy of its
    /// folder whose configuration points at that database and at another endpoint.
    /// </summary>
    public class ParametersDatabase : IDisposable
    {
        /// <summary>
        /// Set only by the public constructor, so an extra named installation never overwrites the
        /// shared endpoint and connection.
        /// </summary>
        public static string Url { get; private set; }
        public static string ConnectionString { get; private set; }
        /// <summary>the folder of the program's copy that serves this database</summary>
        public static string HostFolder { get; private set; }

        private readonly Process _sqlServer;
        private readonly Process _service;
        public string RootPath { get; private set; }
        /// <summary>the endpoint and the database of this installation</summary>
        public string InstallationUrl { get; private set; }
        public string InstallationConnectionString { get; private set; }

        /// <summary>
        /// The chained constructor runs first, so InstallationUrl and InstallationConnectionString
        /// are ready to be copied into the statics.
        /// </summary>
        public ParametersDatabase() : this("parameters")
        {
            Url = InstallationUrl;
            ConnectionString = InstallationConnectionString;
            // Matches the folder built at service start, name + "-host", for the name
            // "parameters".
            HostFolder = Path.Combine(RootPath, "run", "tests", "parameters-host");
        }

        /// <summary>
        /// An installation of its own, its database file and program folder named after name.
        /// </summary>
        internal ParametersDatabase(string name)
        {
            // Walks up from the output folder to the one holding Backend.sln, the root that every
            // later path is built from.
            RootPath = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(RootPath, "Backend.sln")))
                RootPath = Path.GetDirectoryName(RootPath.TrimEnd(Path.DirectorySeparatorChar));

            string runFolder = Path.Combine(RootPath, "run", "tests");
            Directory.CreateDirectory(runFolder);
            // One port for the database process and another for the service's HTTP endpoint.
            int sqlPort = FreePort();
            InstallationUrl = "http://127.0.0.1:" + FreePort() + "/AisService/";
            InstallationConnectionString = "Data Source=127.0.0.1," + sqlPort + ";Initial Catalog=Ais;User ID=ais;Password=ais;Encrypt=false;Pooling=true";
            string standIn = Path.Combine(RootPath, "stubs", "SqlServer", "bin", "Release", "SqlServer.dll");
            // The Release build of SqlServer.dll is used when present; otherwise the Debug build.
            if (!File.Exists(standIn))
                standIn = Path.Combine(RootPath, "stubs", "SqlServer", "bin", "Debug", "SqlServer.dll");
            // Passes the dll, the port, the LanvoRo/Database folder and a database file named name
            // + ".db", with the catalog Ais.
            _sqlServer = Process.Start(new ProcessStartInfo("dotnet",
                string.Format("\"{0}\" {1} \"{2}\" \"{3}\" --database Ais", standIn, sqlPort, Path.Combine(RootPath, "LanvoRo", "Database"), Path.Combine(runFolder, name + ".db")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // The output is redirected and read asynchronously with empty handlers. This drains
            // the child's pipes so it never blocks on a full buffer.
            _sqlServer.OutputDataReceived += (s, e) => { };
            _sqlServer.ErrorDataReceived += (s, e) => { };
            _sqlServer.BeginOutputReadLine();
            _sqlServer.BeginErrorReadLine();
            try
            {
                // Blocks until the database process accepts connections on its port.
                AisHost.WaitPort(sqlPort);

                using (DBDatabase db = Open(InstallationConnectionString))
                {
                    // Table definitions are loaded before the first rows are written, and the
                    // admin profile exists before the user is added.
                    DBC.LoadTablesDefinitions(db);
                    AisHost.Exec(db, "insert into usr_profils (pr_profil_code, pr_l1) values (@p0, @p1)", "admin", "Administrateur");
                    AisHost.AddUser(db);
                }

                // The service starts last, once its database holds a user.
                _service = AisHost.StartService(Path.Combine(runFolder, name + "-host"), sqlPort, InstallationUrl);
            }
            catch
            {
                // _service is still null here, so Dispose only stops the database process.
                Dispose();
                throw;
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the operating system choose a free port. The listener is stopped at
            // once, so the child process can bind that port.
            TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static DBDatabase Open(string connectionString = null)
        {
            DBDatabase db = new DBDatabase();
            // Without an argument, it opens the shared installation's database.
            db.Open(connectionString ?? ConnectionString);
            return db;
        }

        /// <summary>
        /// A small product of the branch: its family with a policy scenario, form and complement
        /// field, a company, an introducer with an address, a variable and a tax. Every row is one
        /// the import keeps for the branch, so the snapshot of this database is the database.
        /// </summary>
        public static void AddProduct(DBDatabase db, string code, int firstActorId)
        {
            // For example, 200 gives company 200 and introducer 201, so callers space firstActorId
            // by at least two.
            int cie = firstActorId, intro = firstActorId + 1;
            // One batch, with every code derived from code: "JEX" gives scenario SJEX, form and
            // family FJEX, field fJEX and tax TJEX. The company id doubles as the acc_taxes id,
            // and the introducer id doubles as its address id.
            db.ExecuteNonQuery(
                "insert into dyn_scenarios (sc_scen_code, sc_type_code, sc_l1) values (@scen, @scen_type, @scenario_label);" +
                "insert into dyn_forms (frm_form_code) values (@form);" +
                "insert into dyn_scenarios_forms (sf_scen_code, sf_type_code, sf_form_code) values (@scen, @scen_type, @form);" +
                "insert into md_fields_cpl (fld_table_name, fld_field_name, fld_l1, fld_type, fld_size) values (@cpl_table, @field, @field_label, @field_type, @field_size);" +
                "insert into dyn_scenarios_fields (scf_scen_code, scf_type_code, scf_table_name, scf_field_name) values (@scen, @scen_type, @cpl_table, @field);" +
                "insert into act_actors (act_actor_id, act_type_code) values (@cie, @cie_type);" +
                "insert into act_cies (cie_actor_id) values (@cie);" +
                "insert into adr_addresses (adr_address_id, adr_complete_name) values (@intro, @introducer_name);" +
                "insert into act_actors (act_actor_id, act_type_code, act_address_id) values (@intro, @intro_type, @intro);" +
                "insert into act_introducers (int_actor_id) values (@intro);" +
                "insert into act_actors_addresses (adra_actor_id, adra_address_id) values (@intro, @intro);" +
                "insert into nm_taxes (nmtax_tax_code, nmtax_l1, nmtax_rate) values (@tax, @tax_label, @rate);" +
                "insert into acc_taxes (tax_tax_id, tax_tax_code) values (@cie, @tax);" +
                "insert into pr_families (pf_family_code, pf_l1, pf_policy_scen_code) values (@form, @family_label, @scen);" +
                "insert into pr_families_branches (pfb_family_code, pfb_branch_id) values (@form, @branch);" +
                "insert into pr_families_cies (prfc_family_code, prfc_company_id) values (@form, @cie);" +
                "insert into pr_products (prd_product_code, prd_family_code, prd_l1) values (@code, @form, @product_label);" +
                "insert into pr_products_branches (prdb_product_code, prdb_branch_id) values (@code, @branch);" +
                "insert into pr_products_variables (prdv_product_code, prdv_variable_code, prdv_company_id, prdv_default_value) values (@code, @variable, @cie, @default_value);" +
                "insert into pr_products_introducers (prdint_product_code, prdint_branch_id, prdint_introducer_id) values (@code, @branch, @intro);" +
                "insert into pr_products_variables_taxes (prdvt_product_code, prdvt_variable_code, prdvt_branch_id, prdvt_tax_code) values (@code, @variable, @branch, @tax);" +
                "insert into pr_products_variables_commission_taxes (prdvct_product_code, prdvct_variable_code, prdvct_branch_id, prdvct_tax_code) values (@code, @variable, @branch, @tax)",
                new[] { "code", "scen", "form", "field", "tax", "scenario_label", "field_label", "tax_label", "family_label", "product_label", "introducer_name", "cie", "intro",
                    "scen_type", "cpl_table", "field_type", "field_size", "cie_type", "intro_type", "variable", "default_value", "rate", "branch" },
                new object[] { code, "S" + code, "F" + code, "f" + code, "T" + code, "Scenario " + code, "Field " + code, "Tax " + code, "Family " + code, "Product " + code, "Introducer " + code, cie, intro,
                    "POLICY", "act_cpl", "nvarchar", 50, "CIE", "INT", "V1", "10", 9.25m, AisHost.BranchId });
        }

        /// <summary>
        /// Stops the service only if it was started, kills the database process if it still runs,
        /// and releases the Process handle.
        /// </summary>
        public void Dispose()
        {
            if (_service != null)
                AisHost.StopService(_service);
            if (!_sqlServer.HasExited)
                _sqlServer.Kill();
            _sqlServer.Dispose();
        }
    }

    /// <summary>
    /// xUnit creates one ParametersDatabase for all classes in the "ParametersDatabase" collection,
    /// runs them one after another, and disposes it after the last one.
    /// </summary>
    [CollectionDefinition("ParametersDatabase")]
    public class ParametersDatabaseCollection : ICollectionFixture<ParametersDatabase>
    {
    }
}
