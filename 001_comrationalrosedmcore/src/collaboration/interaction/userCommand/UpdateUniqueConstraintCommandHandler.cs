/*
 * Update command with no logic of its own; it passes entity code 16, FeatureDescriptor's
 * unique-constraint entity, to AbstractUpdateCommandHandler.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateUniqueConstraintCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateUniqueConstraintCommandHandler():base(16)
		{
		}
	}
}
