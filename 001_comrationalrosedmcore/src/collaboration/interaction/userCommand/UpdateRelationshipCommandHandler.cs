/*
 * Update command with no logic of its own; it passes entity code 1, one of FeatureDescriptor's
 * relationship codes.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateRelationshipCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateRelationshipCommandHandler():base(1)
		{
		}
	}
}
