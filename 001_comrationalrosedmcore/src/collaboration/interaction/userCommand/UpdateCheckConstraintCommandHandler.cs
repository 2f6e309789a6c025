/*
 * Update command with no logic of its own; it passes entity code 2, FeatureDescriptor's
 * check-constraint entity.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateCheckConstraintCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateCheckConstraintCommandHandler():base(2)
		{
		}
	}
}
