/*
 * Update command with no logic of its own; it passes entity code 3, FeatureDescriptor's column
 * entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateColumnCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateColumnCommandHandler():base(3)
		{
		}
	}
}
