/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_DATABASE_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to database elements.
	/// </summary>
	internal class EditDatabaseCommandHandler : AbstractEditCommandHandler
	{
		public EditDatabaseCommandHandler()
			: base(DataModeler.DATABASE_ELEMENT) 
		{
		}
	}
}
