/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_COLUMN_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to table columns.
	/// </summary>
	internal class EditColumnCommandHandler : AbstractEditCommandHandler
	{
		public EditColumnCommandHandler()
			: base(DataModeler.TABLE_COLUMN) 
		{
		}
	}
}
