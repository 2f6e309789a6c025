/*
 * Relays progress updates and log messages raised while reverse engineering from a database to the
 * compare executive that created it, so the executive reports them to the user.
 */
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.engineering.database;
using com.rational.rose.dm.core.user;

namespace com.rational.rose.dm.core.feature.services.compare {
	public class CompareREFromDBCallback : ICompareREFromDBCallback, IReverseEngineeringFromDBCallBack {

		IUserInteractionConnection userInteractionConnection;

		string connectionString;

		AbstractCompareExecutive executive;

		IEngineeringWizardInteraction wizard;

		public CompareREFromDBCallback(AbstractCompareExecutive executive, IEngineeringWizardInteraction wizard) {
			this.executive = executive;
			this.wizard = wizard;
			this.connectionString = wizard.Target.DataSource;
			userInteractionConnection = executive.UserInteractionConnection;
		}

		public virtual void update(int percentComplete) {
			executive.update(percentComplete);
		}

		public virtual void updateWithMessage(int percentComplete, int statusMessageIdentity, string[] statusMessageParameters) {
			// A null parameter array is replaced with a one-element array holding an empty string,
			// so the executive is never handed null.
			if (statusMessageParameters == null) {
				string[] statusMessageParameters_Renamed = {""};
				executive.updateWithMessage(percentComplete, statusMessageIdentity, statusMessageParameters_Renamed);
			}
			else {
				executive.updateWithMessage(percentComplete, statusMessageIdentity, statusMessageParameters);
			}
		}

		public virtual void writeLogMessage(string message) {
			// Logging goes through the executive's connection as read at call time, not through
			// the field copied in the constructor.
			executive.UserInteractionConnection.writeLogMessage(message);
		}
	} // end class
} // end namespace
