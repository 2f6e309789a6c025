/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_FOREIGN_KEY_COMMAND} command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to foreign keys.
	/// </summary>
	internal class EditForeignKeyCommandHandler : AbstractEditCommandHandler
	{
		public EditForeignKeyCommandHandler()
			: base(DataModeler.FOREIGN_KEY) 
		{
		}
	}
}
