/*
 * Serves one entry point, Call, which takes a batch of client commands and answers each one. Call
 * first loads the table definitions and finds the calling user over a short-lived database
 * connection. It then runs the commands in request order through ExecuteCmd, which gets a new
 * business object per command type from GetBusinessObject, verifies the command, executes it and
 * serializes the result. Errors are caught at two levels: a failure before the commands fills the
 * call's own errors, while a failure inside a command only marks that command's response.
 * GetErrors builds the error list for both levels.
 */
using System;
using System.Data;
using System.ServiceModel;
using LanvoRo;
using NLog;
using QuateNo.Accounting.Advances;
using QuateNo.Accounting.Affectations;
using QuateNo.Accounting.Bordereaux;
using QuateNo.Accounting.BordereauxCl;
using QuateNo.Accounting.BordereauxMPay;
using QuateNo.Accounting.BordereauxTrn;
using QuateNo.Accounting.Invoices;
using QuateNo.Database;
using QuateNo.DocCollections;
using QuateNo.Dump;
using QuateNo.Dyn;
using QuateNo.Export_Import_Parameters;
using QuateNo.FileSystem;
using QuateNo.Mail;
using QuateNo.Metadata;
using QuateNo.Office;
using QuateNo.Policies;
using QuateNo.Stat;

namespace QuateNo.Service
{
    /// <summary>
    /// Contract of the endpoint: one call carries the commands of the client and gets one
    /// response per command.
    /// </summary>
    [ServiceContract(Namespace = "http://LanvoRo")]
    public interface IAisService
    {
        [OperationContract]
        LanvoRo_CallResponse Call(LanvoRo_CallRequest request);
    }

    /// <summary>
    /// Service hosted by AisServiceHost: finds the calling user, hands each command to the
    /// business object of its type and gathers the responses.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AisService : IAisService
    {
        /// <summary>
        /// Looked up by name on each access instead of being held in a field; both catch blocks log
        /// here.
        /// </summary>
        private static Logger Logger_Err { get { return LogManager.GetLogger("error"); } }

        public LanvoRo_CallResponse Call(LanvoRo_CallRequest request)
        {
            // The times and zone are stamped before any work, so even a failed call reports the
            // server clock.
            LanvoRo_CallResponse response = new LanvoRo_CallResponse()
            {
                cmds = new LanvoRo_CmdsResponse(),
                server_localdatetime = DateTime.Now,
                server_utcdatetime = DateTime.UtcNow,
                server_timezone = TimeZoneInfo.Local.Id
            };

            try
            {
                // Without a header there is no uid, so the call is refused before any database
                // access.
                if (request == null || request.header == null)
                    throw new PridalinException(LanvoRoErrorTypesEnum.BAD_COMMAND, STRC.SRV_ERR_INCOMPLETE_CALL, "Header missing");

                // Carries the default database config and the user into every command; the
                // business objects get this, not the connection opened below.
                AisCustomData customData = new AisCustomData();
                customData.DefaultDatabaseConfig = PridalinConfigurationSection_Databases.GetDefaultConfig();
                // The connection is used only for the table definitions and the user lookup, and
                // it is disposed before any command runs.
                using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
                {
                    DBC.LoadTablesDefinitions(db);
                    customData.User = GetUser(db, request.header.uid);
                }

                // A call with a known user and no commands returns an empty cmds list and no
                // errors.
                if (request.HasCmds)
                {
                    // Responses are added in command order, and ExecuteCmd catches its own
                    // failures, so one failing command does not stop the next.
                    foreach (LanvoRo_Cmd cmd in request.cmds)
                        response.cmds.Add(ExecuteCmd(cmd, customData, request.dataformat_response));
                }
            }
            catch (Exception ex)
            {
                Logger_Err.Error(ex.CompleteMessage());
                // A failure of the header, database or user step lands here before any command has
                // run.
                response.errors = GetErrors(ex);
            }

            return response;
        }

        /// <summary>
        /// The business object serving the command type, a new one for each command; null when
        /// no business object serves it.
        /// </summary>
        internal static IAisBusinessObject GetBusinessObject(AisCommandTypesEnum type)
        {
            // Each case builds a new instance, so every command gets its own business object.
            switch (type)
            {
                case AisCommandTypesEnum.FILE_SYSTEM:
                    return new BOFileSystem();
                case AisCommandTypesEnum.TABLE_UPDATE:
                    return new BOTableUpdate();
                case AisCommandTypesEnum.TABLE_UPDATE_IDENTITY:
                    return new BOTableUpdateIdentity();
                case AisCommandTypesEnum.GRID:
                    return new BOGrid();
                case AisCommandTypesEnum.STAT:
                    return new BOStat();
                case AisCommandTypesEnum.DYN:
                    return new BODyn();
                case AisCommandTypesEnum.INPUT_DATA_DUMP:
                    return new BOInputDataDump();
                case AisCommandTypesEnum.ADVANCES:
                    return new BOAdvance();
                case AisCommandTypesEnum.AFFECTATIONS:
                    return new BOAffectations();
                case AisCommandTypesEnum.POLICIES:
                    return new BOPolicy();
                case AisCommandTypesEnum.INVOICES:
                // DataFusion commands are served by the same invoice business object as INVOICES.
                case AisCommandTypesEnum.DataFusion:
                    return new BOInvoice();
                case AisCommandTypesEnum.BORDEREAUX:
                    return new BOBordereau();
                case AisCommandTypesEnum.BORDEREAUX_CL:
                    return new BOBordereauCl();
                case AisCommandTypesEnum.BORDEREAUX_TRN:
                    return new BOBordereauTrn();
                case AisCommandTypesEnum.BORDEREAUX_MPAY:
                    return new BOBordereauMPay();
                case AisCommandTypesEnum.OFFICE_WORD:
                    return new BOWord();
                case AisCommandTypesEnum.EXPORT_IMPORT_PARAMETERS:
                    return new BOExportImportParameters();
                case AisCommandTypesEnum.MAIL:
                    return new BOMail();
                case AisCommandTypesEnum.DOC_COLLECTIONS:
                    return new BODocCollections();
                // ExecuteCmd turns this null into a NOT_IMPLEMENTED error for that command only.
                default:
                    return null;
            }
        }

        private static LanvoRo_CmdResponse ExecuteCmd(LanvoRo_Cmd cmd, AisCustomData customData, LanvoRoExchangeFormatTypesEnum dataformat)
        {
            // The name and type are copied first so that even a failed response tells the client
            // which command it answers.
            LanvoRo_CmdResponse cmdResponse = new LanvoRo_CmdResponse() { name = cmd.name, type = cmd.type };
            try
            {
                IAisBusinessObject bo = GetBusinessObject(cmd.type);
                if (bo == null)
                    throw new PridalinException(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, STRC.SRV_ERR_COMMAND_NOT_IMPLEMENTED, "Command type not implemented", cmd.type.ToString());

                // The DataSet is deserialized once, so the business objects share the same instance.
                cmd.DataSet = cmd.DataSet;
                // Verification comes first; if it throws, Execute is skipped and the response
                // carries the error.
                bo.VerifyInputAndConfiguration(cmd);
                AisBOResult result = bo.Execute(cmd, customData);

                if (result != null)
                {
                    if (result.DataSet != null)
                    {
                        // UNKNOWN is treated as binary and any other format is refused; by this
                        // point Execute has already run.
                        if (dataformat != LanvoRoExchangeFormatTypesEnum.UNKNOWN && dataformat != LanvoRoExchangeFormatTypesEnum.DATASETBINARY)
                            throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "DataFormat not implemented !");
                        cmdResponse.databinary = FastSerializer.Serialization.AdoNetHelper.SerializeDataSet(result.DataSet);
                    }
                    // The XmlObject is set whatever format was asked, and a result may carry both
                    // a DataSet and an XmlObject.
                    if (result.XmlObject != null)
                        cmdResponse.SetXmlResponse(result.XmlObject);
                }
                // This is also reached when the business object returns null, which gives a
                // successful response with no data.
                cmdResponse.isok = true;
            }
            catch (Exception ex)
            {
                Logger_Err.Error(ex.CompleteMessage());
                cmdResponse.isok = false;
                cmdResponse.errors = GetErrors(ex);
            }
            return cmdResponse;
        }

        private static LanvoRo_Errors GetErrors(Exception ex)
        {
            // Any other exception is wrapped in a PridalinException, so both kinds give their
            // errors through Exceptions.
            PridalinException pex = ex as PridalinException ?? new PridalinException(ex);
            LanvoRo_Errors errors = new LanvoRo_Errors();
            errors.AddRange(pex.Exceptions);
            return errors;
        }

        /// <summary>
        /// The usr_users row of the uid with its language, branch and department; an unknown uid
        /// is refused.
        /// </summary>
        private static AisUser GetUser(DBDatabase db, string uid)
        {
            // The left joins keep a user who has no culture row or no branch and department row; a
            // null uid is sent as an empty string.
            DataTable t = db.ExecuteDataTable(
                "select usr_user_code, usr_name, clt_language_code, usrbdep_branch_id, usrbdep_department_code from usr_users " +
                "left join md_cultures on clt_culture_code = usr_culture_code " +
                "left join usr_users_branches_departments on usrbdep_user_code = usr_user_code " +
                "where usr_user_code = @uid and usr_freeze = 0",
                new string[] { "uid" }, new object[] { uid ?? "" }, CommandType.Text);
            // A frozen user (usr_freeze not 0) is refused the same way as an unknown uid.
            if (t.Rows.Count == 0)
                throw new PridalinException(LanvoRoErrorTypesEnum.SECURITY, STRC.SRV_ERR_LOGIN_INCORRECT, "Unknown user", uid);

            // Only the first row is used, so just one branch and department is taken for a user
            // who has several.
            DataRow r = t.Rows[0];
            LanvoRoLanguageTypesEnum language;
            // "l1" is given to ValueString as the fallback; a code that does not parse leaves
            // language at the enum's default, since the result of TryParse is not checked.
            Enum.TryParse(r.ValueString("clt_language_code", "l1"), out language);
            return new AisUser()
            {
                Code = r.ValueString("usr_user_code"),
                Name = r.ValueString("usr_name"),
                Language = language,
                BranchId = r.ValueInt("usrbdep_branch_id"),
                DepartmentCode = r.ValueString("usrbdep_department_code")
            };
        }
    }
}
