/*
 * Extends the engine's IFeatureDescriptor with read-only access to the data modeler application
 * and to an array of data modeler items, using the same aliases as the command handler.
 */
using com.rational.rose.dm.core.engine;

using DataModelerApplication = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerApplication;
using DataModelerItem = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	public interface IFeatureDescriptorEx : IFeatureDescriptor
	{
		DataModelerApplication DataModelerApplication {get;}
		DataModelerItem[] DataModelerItems {get;}
	}
}
