/*
 * Update command with no logic of its own; it passes entity code 14, FeatureDescriptor's table
 * entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateTableCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateTableCommandHandler():base(14)
		{
		}
	}
}
