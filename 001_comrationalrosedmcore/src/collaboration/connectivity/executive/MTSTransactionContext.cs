/*
 * COM-visible component that COM+ always starts in a new transaction; it defines only an empty
 * constructor.
 */
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive
{
	[Transaction(TransactionOption.RequiresNew), ComVisible(true), ProgId("java.MTSTransactionContext")]
	public class MTSTransactionContext : ServicedComponent
	{
		public MTSTransactionContext()
		{
		}
	}
}
