/*
 * Update command with no logic of its own; it passes entity code 4, FeatureDescriptor's database
 * entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateDatabaseCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateDatabaseCommandHandler():base(4)
		{
		}
	}
}
