/*
 * Internal SystemException subclass with a parameterless constructor and one that takes a detail
 * message.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class DataModelUncheckedException:System.SystemException
	{
		internal DataModelUncheckedException():base()
		{
		}
		internal DataModelUncheckedException(System.String detailedMessage):base(detailedMessage)
		{
		}
	}
}
