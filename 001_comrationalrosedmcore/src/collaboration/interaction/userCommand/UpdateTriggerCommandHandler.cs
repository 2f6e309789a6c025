/*
 * Update command with no logic of its own; it passes entity code 15, FeatureDescriptor's trigger
 * entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateTriggerCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateTriggerCommandHandler():base(15)
		{
		}
	}
}
