/*
 * Declares an exception type that adds nothing to System.Exception.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class DataModelElementDoesNotExistException:System.Exception
	{
	}
}
