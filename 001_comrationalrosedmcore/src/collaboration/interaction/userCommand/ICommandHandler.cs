/*
 * A command handler is invoked through one of four overloads: with the application alone, with one
 * item, with an item array, or with one item plus additional invocation info. The aliases give
 * short names to the application and item interfaces and to the engine's invocation info type.
 */
using DataModelerApplication = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerApplication;
using DataModelerItem = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem;
using AdditionalInvocationInfo = com.rational.rose.dm.core.engine.IAdditionalInvocationInfo;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	public interface ICommandHandler
	{
		// Methods
		void invoke(DataModelerApplication roseApp);
		void invoke(DataModelerApplication roseApp, DataModelerItem roseItem);
		void invoke(DataModelerApplication roseApp, DataModelerItem[] roseItems);
		void invoke(DataModelerApplication roseApp, DataModelerItem roseItem, AdditionalInvocationInfo additionalInfo);
	}
}
