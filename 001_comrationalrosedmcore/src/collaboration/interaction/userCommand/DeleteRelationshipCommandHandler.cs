/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_RELATIONSSHIP_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to relationship elements.
	/// </summary>
	internal class DeleteRelationshipCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteRelationshipCommandHandler()
			: base(DataModeler.RELATIONSHIP) 
		{
		}
	}

}
