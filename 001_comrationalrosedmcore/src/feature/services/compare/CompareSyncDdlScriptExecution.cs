/*
 * Executes each statement of a DDL script on a database connection as a visitor, and reports
 * progress over the upper half of the 0–100 range.
 */
using System.Runtime.InteropServices;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.feature.services.engineering.language.script;

namespace com.rational.rose.dm.core.feature.services.compare {
	public class CompareSyncDdlScriptExecution : IDdlScriptHomogeneousVisitor {
		private int workLoad;
		private ConnectivityFacade connection  = null;		
		private IStatusCallback callBack = null;
		private int finished  = 0;

		public CompareSyncDdlScriptExecution(ConnectivityFacade connection, IStatusCallback callBack) {
			this.callBack = callBack;
			this.connection = connection;
		}

		public virtual void Execute(com.rational.rose.dm.core.feature.services.engineering.language.script.IDdlScript acceptor) {
			// The statement count must be stored before visiting, because reportProgress divides
			// by it.
			workLoad = acceptor.NumberOfStatements;
			acceptor.accept(this);
		}

		public virtual void visitStatement(com.rational.rose.dm.core.feature.services.engineering.language.script.DdlStatement statement) {
			try {
				connection.executeSQL(statement.ToString());
			}
			catch(COMException e) {
			}
			// Progress advances even when execution raised a COMException.
			reportProgress();
		}

		private void reportProgress() {
			finished ++;
			if (callBack != null) {
				// Maps completed statements into 50–100: with 4 statements, finishing the second
				// reports 50 + (50 * 2) / 4 = 75.
				callBack.update(50 + ((50 * finished) / workLoad));
			}
		}
				
	} // end class
} // end namespace
