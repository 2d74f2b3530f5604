using System.Data;
using LanvoRo;

namespace QuateNo {
	/// <summary>
	/// server side object serving the commands of one command type
	/// </summary>
	public interface IAisBusinessObject {
		/// <summary>
		/// verifies the input command and the configuration; called before Execute
		/// </summary>
		/// <param name="cmd"></param>
		void VerifyInputAndConfiguration(LanvoRo_Cmd cmd);

		/// <summary>
		/// executes the command
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="customData"></param>
		/// <returns></returns>
		AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData);
	}

	/// <summary>
	/// result of a business object: a DataSet and/or an object sent back as the xml response
	/// </summary>
	public class AisBOResult {
		/// <summary>
		/// constructor
		/// </summary>
		public AisBOResult() {
		}

		/// <summary>
		/// constructor of a result holding the DataSet
		/// </summary>
		/// <param name="dataSet"></param>
		public AisBOResult(DataSet dataSet) {
			DataSet = dataSet;
		}

		/// <summary>
		/// sent back in databinary
		/// </summary>
		public DataSet DataSet { get; set; }

		/// <summary>
		/// sent back serialized in xml_response
		/// </summary>
		public object XmlObject { get; set; }
	}

	/// <summary>
	/// data of the call given to each business object
	/// </summary>
	public class AisCustomData {
		/// <summary>
		/// the calling user
		/// </summary>
		public AisUser User { get; set; }

		/// <summary>
		/// the default database of the configuration
		/// </summary>
		public DatabaseConfiguration DefaultDatabaseConfig { get; set; }
	}

	/// <summary>
	/// the calling user (usr_users) with his branch and department
	/// </summary>
	public class AisUser {
		/// <summary>
		/// usr_user_code
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// usr_name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// the branch of the user (usrbdep_branch_id)
		/// </summary>
		public int BranchId { get; set; }

		/// <summary>
		/// the department of the user in his branch (usrbdep_department_code)
		/// </summary>
		public string DepartmentCode { get; set; }

		/// <summary>
		/// the language of the user's culture (clt_language_code)
		/// </summary>
		public LanvoRoLanguageTypesEnum Language { get; set; }
	}
}
