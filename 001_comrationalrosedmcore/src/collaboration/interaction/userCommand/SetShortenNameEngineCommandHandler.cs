using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.engine;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Command handler for the {@link CommandControlCenter#SHORTEN_NAME} command: switches name
	/// shortening of the selected schema on or off.
	/// </summary>
	internal class SetShortenNameEngineCommandHandler:AbstractSetCommandHandler
	{
		public SetShortenNameEngineCommandHandler():base(EntityType_Fields.shortenNameEngine)
		{
		}

		protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
		{
			return roseApp.queryActiveModel().querySelectedSchemas();
		}
	}
}
