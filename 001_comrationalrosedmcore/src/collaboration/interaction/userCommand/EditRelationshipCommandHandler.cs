/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_RELATIONSSHIP_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to relationship elements.
	/// </summary>
	internal class EditRelationshipCommandHandler : AbstractEditCommandHandler
	{
		public EditRelationshipCommandHandler()
			: base(DataModeler.RELATIONSHIP) 
		{
		}
	} 
}
