using com.rational.rose.dm.core.feature.services.engineering.language.script;
using ConnectivityFacade = com.rational.rose.dm.core.collaboration.connectivity.ConnectivityFacade;

namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	/// <summary> This class represents the inncarnation of IDdlScriptHomogeneousVisitor that
	/// visits all DdlStatements within an DdlScript while tracking the number of
	/// statements that have been visited.
	/// 
	/// </summary>
	public class ForwardEngineeringDdlScriptExecutive:IDdlScriptHomogeneousVisitor
	{
		public ForwardEngineeringDdlScriptExecutive(ConnectivityFacade connection, IForwardEngineeringCallback callback, ConnectivityErrorHandler handler)
		{
			this.connection = connection;
			this.callback = callback;
			this.handler = handler;
		}
		
		/// <summary> This method instructions this executive to execute the IDdlScript that
		/// is the argument of this method.
		/// </summary>
		/// <param name="acceptor">
		/// </param>
		public virtual void  Execute(IDdlScript acceptor)
		{
			workLoad = acceptor.NumberOfStatements;
			// request the IDdlScript object to have its elements visited, one-by-one
			acceptor.accept(this);
		}
		
		/// <summary> This method instructions this visitor to visit the DdlStatement argument
		/// of this method.
		/// </summary>
		/// <param name="statement">
		/// </param>
		public virtual void  visitStatement(DdlStatement statement)
		{
			// Set before execution so connectivity error logs name the statement that failed.
			handler.CurrentStatement = statement.ToString();
			try
			{
				connection.executeSQL(statement.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// Errors are not reported here since there are certain errors
				// that are acceptable, such as specifying a drop on a table that
				// does not exist, and reporting them may be misleading to the user.
			}
			reportProgress();
		}
		
		/// <summary> This method causes this executibe to report its progress to its
		/// associated IForwardEngineeringCallback.
		/// </summary>
		private void  reportProgress()
		{
			finished++;
			callback.update(50 + (50 * finished / workLoad));
		}
		
		private int workLoad;
		private int finished = 0;
		private ConnectivityFacade connection = null;
		private IForwardEngineeringCallback callback;
		private ConnectivityErrorHandler handler;
	}
}
