/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_RELATIONSHIP_ROLE_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to relationship roles, as opposed to whole relationships.
	/// </summary>
	internal class DeleteRelationshipRoleCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteRelationshipRoleCommandHandler()
			: base(DataModeler.RELATIONSHIP_ROLE) 
		{
		}
	}
}
