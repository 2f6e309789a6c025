/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_RELATIONSHIP_ROLE_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to relationship roles, which are distinct from whole
	/// relationships.
	/// </summary>
	internal class EditRelationshipRoleCommandHandler : AbstractEditCommandHandler
	{
		public EditRelationshipRoleCommandHandler()
			: base(DataModeler.RELATIONSHIP_ROLE) 
		{
		}
	}
}
