/*
 * Update command with no logic of its own; it passes entity code 10, FeatureDescriptor's
 * relationship-role entity, to its base.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateRelationshipRoleCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateRelationshipRoleCommandHandler():base(10)
		{
		}
	}
}
