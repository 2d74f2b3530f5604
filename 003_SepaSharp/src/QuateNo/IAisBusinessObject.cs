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
		public AisBOResult() {
		}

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
		public string Code { get; set; }
		public string Name { get; set; }
		public int BranchId { get; set; }
		public string DepartmentCode { get; set; }
		public LanvoRoLanguageTypesEnum Language { get; set; }
	}
}
