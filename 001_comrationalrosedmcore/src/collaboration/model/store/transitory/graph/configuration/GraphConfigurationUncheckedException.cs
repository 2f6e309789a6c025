/*
 * Unchecked error for graph configuration problems. The factory throws the parameterless form when
 * a seed entry has an unknown type code.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	internal class GraphConfigurationUncheckedException:System.SystemException
	{
		internal GraphConfigurationUncheckedException()
		{
		}
		internal GraphConfigurationUncheckedException(System.String detailedMessage):base(detailedMessage)
		{
		}
	}
}
