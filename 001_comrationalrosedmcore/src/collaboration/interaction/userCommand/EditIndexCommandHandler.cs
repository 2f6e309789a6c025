/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_INDEX_COMMAND} command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to index elements.
	/// </summary>
	internal class EditIndexCommandHandler : AbstractEditCommandHandler
	{
		public EditIndexCommandHandler()
			: base(DataModeler.INDEX) 
		{
		}
	}
}
