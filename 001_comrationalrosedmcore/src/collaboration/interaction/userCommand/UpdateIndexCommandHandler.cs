/*
 * Update command with no logic of its own; it passes entity code 7, FeatureDescriptor's index
 * entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateIndexCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateIndexCommandHandler():base(7)
		{
		}
	}
}
