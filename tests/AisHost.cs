using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using AisSrvServiceHost;
using FastSerializer.Serialization;
using LanvoRo;
using QuateNo;
using QuateNo.Service;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program's own service, started once for all tests through OnStart as mono-service
    /// starts it, and a WCF client of its endpoint.
    /// </summary>
    public class AisHost : AisWinService
    {
        private static readonly object _lock = new object();
        private static AisHost _host;
        public const string Url = "http://127.0.0.1:8733/AisService/";
        public const string User = "tester";
        /// <summary>the branch of the user of the calls (AddUser), where the jobs book</summary>
        public const int BranchId = 1;

        public static void EnsureStarted()
        {
            lock (_lock)
            {
                if (_host != null) return;
                _host = new AisHost();
                // Started on a thread of its own, as mono-service does, so that no ambient
                // transaction of the host's opening stays on the test thread.
                System.Threading.Thread start = new System.Threading.Thread(() => _host.OnStart(new string[0]));
                start.Start();
                start.Join();
                AppDomain.CurrentDomain.DomainUnload += (s, e) => _host.OnStop();
                using (DBDatabase db = Open())
                    AddUser(db);
            }
        }

        /// <summary>
        /// A connection to the database of the host's configuration.
        /// </summary>
        public static DBDatabase Open()
        {
            return new DBDatabase(PridalinConfigurationSection_Databases.GetDefaultConfig());
        }

        /// <summary>
        /// The branch 1, its department D1 and the user of the calls, unless the user is there.
        /// </summary>
        public static void AddUser(DBDatabase db)
        {
            if (Select(db, "select usr_user_code from usr_users where usr_user_code = @p0", User).Rows.Count > 0)
                return;
            Exec(db, "insert into act_actors (act_actor_id, act_type_code) values (@p0, @p1)", BranchId, "BRA");
            Exec(db, "insert into act_branches (br_actor_id, br_short_code, br_display_name, br_culture_code, br_currency_code) values (@p0, @p1, @p2, @p3, @p4)", BranchId, "BR1", "Branche 1", "fr-BE", "EUR");
            Exec(db, "insert into act_branches_departments (brdep_branch_id, brdep_department_code, brdep_l1, brdep_lx) values (@p0, @p1, @p2, @p2)", BranchId, "D1", "Dep 1");
            Exec(db, "insert into usr_users (usr_user_code, usr_profil_code, usr_name, usr_culture_code, usr_action_code__fn, usr_action_code__fnr, usr_action_code__cs, usr_action_code__ct) values (@p0, @p1, @p2, @p3, @p4, @p4, @p4, @p4)", User, "admin", "Tester", "fr-BE", "A");
            Exec(db, "insert into usr_users_branches_departments (usrbdep_user_code, usrbdep_branch_id, usrbdep_department_code) values (@p0, @p1, @p2)", User, BranchId, "D1");
        }

        public static LanvoRo_CallResponse Call(params LanvoRo_Cmd[] cmds)
        {
            return Call(User, cmds);
        }

        public static LanvoRo_CallResponse Call(string uid, params LanvoRo_Cmd[] cmds)
        {
            EnsureStarted();
            return CallAt(Url, uid, cmds);
        }

        /// <summary>
        /// Calls the endpoint at the url with the commands.
        /// </summary>
        public static LanvoRo_CallResponse CallAt(string url, string uid, params LanvoRo_Cmd[] cmds)
        {
            LanvoRo_CallRequest request = new LanvoRo_CallRequest()
            {
                header = new LanvoRo_Header() { uid = uid, env = new LanvoRo_Environment() { type = LanvoRoEnvironmentTypesEnum.TEST } },
                cmds = new LanvoRo_Cmds(),
                dataformat_response = LanvoRoExchangeFormatTypesEnum.DATASETBINARY
            };
            foreach (LanvoRo_Cmd cmd in cmds)
            {
                cmd.SerializeDataSet();
                request.cmds.Add(cmd);
            }
            BasicHttpBinding binding = new BasicHttpBinding() { MaxReceivedMessageSize = int.MaxValue, SendTimeout = TimeSpan.FromMinutes(5) };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            ChannelFactory<IAisService> factory = new ChannelFactory<IAisService>(binding, new EndpointAddress(url));
            try
            {
                return factory.CreateChannel().Call(request);
            }
            finally
            {
                factory.Close();
            }
        }

        /// <summary>
        /// Starts the program as its users start it, under mono-service, from a copy of its folder
        /// whose configuration points at the database port and the endpoint given.
        /// </summary>
        public static Process StartService(string folder, int sqlPort, string url)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(folder);
            // Copied by reading and writing: Mono's File.Copy (sendfile) was once seen to spin for
            // ever on a file that the build had just written.
            foreach (string file in Directory.GetFiles(bin, "*.dll").Concat(new[] { Path.Combine(bin, "AisSrvServiceHost.exe") }))
                File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(file)), File.ReadAllBytes(file));
            File.WriteAllText(Path.Combine(folder, "AisSrvServiceHost.exe.config"), File.ReadAllText(Path.Combine(bin, "AisSrvServiceHost.exe.config"))
                .Replace("127.0.0.1,14330", "127.0.0.1," + sqlPort).Replace(Url, url));
            Process service = Process.Start(new ProcessStartInfo("mono-service", "--no-daemon -l:service.lock AisSrvServiceHost.exe") { WorkingDirectory = folder, UseShellExecute = false });
            WaitPort(new Uri(url).Port);
            return service;
        }

        /// <summary>
        /// Stops the service as its host system does, by SIGTERM.
        /// </summary>
        public static void StopService(Process service)
        {
            Process.Start("kill", "-TERM " + service.Id).WaitForExit();
            service.WaitForExit(30000);
        }

        public static void WaitPort(int port)
        {
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("Nothing listens on " + port);
        }

        /// <summary>
        /// A command of the type with its op, name and xml parameter.
        /// </summary>
        public static LanvoRo_Cmd Cmd<T>(AisCommandTypesEnum type, LanvoRoCmdOperationTypesEnum op, string name, T xmlParam) where T : class
        {
            LanvoRo_Cmd cmd = new LanvoRo_Cmd(false, type, name ?? type.ToString(), op);
            if (xmlParam != null)
                cmd.SetXmlParam(xmlParam);
            return cmd;
        }

        #region data

        /// <summary>
        /// A connection to the host's database, the host started and the table maps loaded as the
        /// service loads them (a test may read before any call does).
        /// </summary>
        public static DBDatabase Database()
        {
            EnsureStarted();
            DBDatabase db = Open();
            DBC.LoadTablesDefinitions(db);
            return db;
        }

        /// <summary>
        /// The rows of the query; its parameters @p0, @p1... take the values in order.
        /// </summary>
        public static DataTable Select(string sql, params object[] values)
        {
            using (DBDatabase db = Database())
                return Select(db, sql, values);
        }

        /// <summary>
        /// The rows of the query on the database given; its parameters @p0, @p1... take the values in order.
        /// </summary>
        public static DataTable Select(DBDatabase db, string sql, params object[] values)
        {
            return db.ExecuteDataTable(sql, values.Select((v, i) => "p" + i).ToArray(), values, CommandType.Text);
        }

        /// <summary>
        /// The one row of the query.
        /// </summary>
        public static DataRow Row(string sql, params object[] values)
        {
            return Assert.Single(Select(sql, values).Rows.Cast<DataRow>());
        }

        /// <summary>
        /// Runs the statement; its parameters @p0, @p1... take the values in order.
        /// </summary>
        public static void Exec(string sql, params object[] values)
        {
            using (DBDatabase db = Database())
                Exec(db, sql, values);
        }

        /// <summary>
        /// Runs the statement on the database given; its parameters @p0, @p1... take the values in order.
        /// </summary>
        public static void Exec(DBDatabase db, string sql, params object[] values)
        {
            db.ExecuteNonQuery(sql, values.Select((v, i) => "p" + i).ToArray(), values, CommandType.Text);
        }

        public static int NextKey(string table, string column)
        {
            return Convert.ToInt32(Select(string.Format("select isnull(max({0}), 0) + 1 from {1}", column, table)).Rows[0][0]);
        }

        /// <summary>
        /// A code of its own for each test, so that runs on the same database do not meet.
        /// </summary>
        public static string NewCode(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>
        /// A new folder of its own under the temporary folder.
        /// </summary>
        public static string NewFolder(string prefix)
        {
            string folder = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int Actor(string type)
        {
            int id = NextKey("act_actors", "act_actor_id");
            Exec("insert into act_actors (act_actor_id, act_type_code) values (@p0, @p1)", id, type);
            return id;
        }

        /// <summary>
        /// An account of the type for the actor, in the user's branch, written as the jobs write
        /// them (ids from the server's own counter).
        /// </summary>
        public static int Account(string type, int actorId, decimal amount, string currency = "EUR")
        {
            using (DBDatabase db = Database())
            {
                DataRow row = new TableAccAccounts(DBC.GetTableTypeInstance("acc_accounts"))
                    .Add(-1, type, BranchId, amount, DateTime.UtcNow, null, currency, actorId).Row;
                return AisCache.TableIdentity.InsertRowWithIdentity(db, row, "acc_accounts", "a_account_id");
            }
        }

        public static DataRow AccountRow(int id)
        {
            return Row("select * from acc_accounts where a_account_id = @p0", id);
        }

        #endregion

        #region commands

        /// <summary>
        /// A table with the columns given, typed by their names: ids int, dates DateTime, amounts
        /// decimal, _taken bool, the others string.
        /// </summary>
        public static DataTable Table(string name, params string[] columns)
        {
            DataTable t = new DataTable(name);
            foreach (string c in columns)
            {
                Type type = c == "id" || c.EndsWith("_id") ? typeof(int)
                    : c.EndsWith("_date") ? typeof(DateTime)
                    : c.Contains("amount") || c.Contains("_tf") || c.Contains("_ti") || c.Contains("taxes") || c.Contains("value") || c.Contains("percent") || c.Contains("part") ? typeof(decimal)
                    : c.EndsWith("_taken") ? typeof(bool)
                    : typeof(string);
                t.Columns.Add(c, type);
            }
            return t;
        }

        /// <summary>
        /// A table of one "id" column with the ids given, as type_table_id.
        /// </summary>
        public static DataTable Ids(string name, params int[] ids)
        {
            DataTable t = Table(name, "id");
            foreach (int id in ids)
                t.Rows.Add(id);
            return t;
        }

        /// <summary>
        /// A command of the type with its op and name (the type's name when null) and a DataSet of
        /// the tables.
        /// </summary>
        public static LanvoRo_Cmd DataSetCmd(AisCommandTypesEnum type, LanvoRoCmdOperationTypesEnum op, string name, params DataTable[] tables)
        {
            LanvoRo_Cmd cmd = Cmd<object>(type, op, name, null);
            DataSet ds = new DataSet();
            ds.Tables.AddRange(tables);
            cmd.DataSet = ds;
            return cmd;
        }

        /// <summary>
        /// The call's responses; a call refused as a whole fails the test with its errors.
        /// </summary>
        public static LanvoRo_CallResponse CallOk(params LanvoRo_Cmd[] cmds)
        {
            LanvoRo_CallResponse response = Call(cmds);
            Assert.True(response.errors == null, Errors(response.errors));
            return response;
        }

        public static void Ok(LanvoRo_CmdResponse response)
        {
            Assert.True(response.isok, Errors(response.errors));
        }

        /// <summary>
        /// The DataSet of a response that is ok.
        /// </summary>
        public static DataSet Result(LanvoRo_CmdResponse response)
        {
            Ok(response);
            return AdoNetHelper.DeserializeDataSet(response.databinary);
        }

        /// <summary>
        /// The one error of a response that is not ok.
        /// </summary>
        public static LanvoRo_Error Error(LanvoRo_CmdResponse response)
        {
            Assert.False(response.isok);
            return Assert.Single(response.errors);
        }

        /// <summary>
        /// The errors as one text, for the message of a failed assertion.
        /// </summary>
        public static string Errors(LanvoRo_Errors errors)
        {
            return errors == null ? "" : string.Join("; ", errors.Select(e => e.key + " " + e.message + " " + e.extra));
        }

        #endregion
    }
}
