using System;
using LanvoRo;

namespace QuateNo {
	/// <summary>
	/// base for server side objects, holds the execution moment and the current user
	/// </summary>
	public abstract class AisBaseObject {
		/// <summary>
		/// the UTC moment of the execution
		/// </summary>
		internal DateTime ExecutionUTCDateTime { get; set; }

		/// <summary>
		/// the user on whose behalf we execute
		/// </summary>
		internal AisUser CurrentUser { get; set; }

		/// <summary>
		/// constructor
		/// </summary>
		public AisBaseObject() {
			// Gives a value even when Execute is never called, for example when SaveAdvance is
			// used directly.
			ExecutionUTCDateTime = DateTime.UtcNow;
		}
	}

	/// <summary>
	/// base for business objects
	/// </summary>
	public abstract class AisBusinessObject : AisBaseObject, IAisBusinessObject {
		/// <summary>
		/// verifies the input command and the configuration
		/// </summary>
		/// <param name="cmd"></param>
		public abstract void VerifyInputAndConfiguration(LanvoRo_Cmd cmd);

		/// <summary>
		/// executes the command; sets the execution moment and the current user
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="customData"></param>
		/// <returns></returns>
		public virtual AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData) {
			// Reset here so a reused instance stamps this command with its own moment, not the
			// construction time.
			ExecutionUTCDateTime = DateTime.UtcNow;
			CurrentUser = customData.User;
			// Always returns null; derived classes call this first and build their own result.
			return null;
		}

		protected AisBusinessObject() {
		}
	}
}
