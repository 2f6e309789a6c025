/*
 * Wraps a general queue, starting at capacity one, so that it holds ADO recordsets. The facade
 * pushes open recordsets during a session and pops them all when it disconnects.
 */
using ADODB;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado
{
    using Queue = com.rational.rose.dm.util.collections.Queue;
    
	public class ADORecordsetQueue
	{
		private const int INITIAL_QUEUE_CAPACITY = 1;
		
		private Queue adoRecordsetQueue;
		
		public virtual bool Empty
		{
			get
			{
				return adoRecordsetQueue.Empty;
			}
			
		}
		
		public ADORecordsetQueue()
		{
			adoRecordsetQueue = new Queue(INITIAL_QUEUE_CAPACITY);
		}
		
		public virtual void  push(ADODB.Recordset recordset)
		{
			adoRecordsetQueue.push(recordset);
		}
		
		public virtual ADODB.Recordset pop()
		{
			return (ADODB.Recordset) adoRecordsetQueue.pop();
		}
		
		public virtual bool notEmpty()
		{
			return !(Empty);
		}
	}
}
