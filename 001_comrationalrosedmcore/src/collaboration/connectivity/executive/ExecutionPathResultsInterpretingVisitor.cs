/*
 * Visitor that walks one unit of execution-path results and passes the interesting parts to two
 * acceptors. The transaction identity of each results definition goes to the identity acceptor,
 * and recordsets go to the recordset acceptor. Exception, execution-information, decision-outcome
 * and terminator results are visited but ignored.
 */
using com.rational.rose.dm.core.collaboration.connectivity.executive.path;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	/// <summary> ExecutionPathResultsVisitor visits and interprets(if need to represent
	/// JAVA CompiledExecutionPath Results ResultData) a unit of results(ExecutionPathResultsDefinition) 
	/// and accept values into sopportive ExecutionPathResultsDefinition.
	/// 
	/// </summary>
	
	public class ExecutionPathResultsInterpretingVisitor:IExecutionPathResultsVisitor
	{
		internal ExecutionPathDefinition executionPathDefinition;
		internal IAcceptRecordsets acceptRecordsets;
		internal IAcceptTransactionIdentity acceptTransactionIdentity;
		
		/// <summary>
		/// Sets the identity acceptor and path definition through the internal constructor, then
		/// adds the recordset acceptor.
		/// </summary>
		public ExecutionPathResultsInterpretingVisitor(ExecutionPathDefinition executionPathDefinition, IAcceptTransactionIdentity acceptTransactionIdentity, IAcceptRecordsets acceptRecordsets):this(executionPathDefinition, acceptTransactionIdentity)
		{
			this.acceptRecordsets = acceptRecordsets;
		}
		/// <summary>
		/// Leaves acceptRecordsets null, so a visitor built this way must not visit a
		/// RecordsetProvider or visit(RecordsetProvider) throws NullReferenceException.
		/// </summary>
		internal ExecutionPathResultsInterpretingVisitor(ExecutionPathDefinition executionPathDefinition, IAcceptTransactionIdentity acceptTransactionIdentity)
		{
			this.executionPathDefinition = executionPathDefinition;
			this.acceptTransactionIdentity = acceptTransactionIdentity;
		}
		public virtual void  visit(ExecutionPathResultsDefinition executionPathResultsDefinition)
		{
			acceptTransactionIdentity.accept(executionPathResultsDefinition.TransactionIdentity);
		}
		public virtual void  visit(RecordsetProvider recordsetProvider)
		{
			// The provider's Recordsets value is cast to ADODB.Recordset[], and the cast throws if
			// it holds any other type.
			acceptRecordsets.accept((ADODB.Recordset[]) recordsetProvider.Recordsets);
		}
		public virtual void  visit(ExceptionInformationProvider exceptionInformationProvider)
		{
		}
		public virtual void  visit(ExecutionInformationProvider executionInformationProvider)
		{
		}
		public virtual void  visit(DecisionOutcomeProvider decisionOutcomeProvider)
		{
		}
		public virtual void  visit(ExecutionPathResultsTerminator executionPathResultsTerminator)
		{
		}
	}
}
