/*
 * COM-visible component that COM+ runs inside a required transaction; apart from its registration
 * attributes it has no behavior, only an empty constructor.
 */
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path;
using com.rational.rose.dm.util;
using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	[Transaction(TransactionOption.Required), ComVisible(true), ProgId("java.MTSExecutionPathResponseVisitor")]
	public class MTSExecutionPathResponseVisitor : ServicedComponent
	{
		public MTSExecutionPathResponseVisitor()
		{
		}
	}
}
