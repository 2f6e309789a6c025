/*
 * Unchecked exception that carries only a message and is raised for execution path errors.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path
{
	using System;
	public class ExecutionPathException:System.SystemException
	{
		public ExecutionPathException(string detailedString):base(detailedString)
		{
		}
	}
}
