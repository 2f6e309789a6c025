/*
 * Base data-model exception whose internal constructors let only this assembly create it, with or
 * without a message.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class DataModelCheckedException:System.Exception
	{
		internal DataModelCheckedException():base()
		{
		}
		internal DataModelCheckedException(System.String detailedMessage):base(detailedMessage)
		{
		}
	}
}
