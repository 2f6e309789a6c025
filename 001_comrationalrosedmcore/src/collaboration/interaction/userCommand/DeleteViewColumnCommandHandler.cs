/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_VIEW_COLUMN_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to view columns.
	/// </summary>
	internal class DeleteViewColumnCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteViewColumnCommandHandler()
			: base(DataModeler.VIEW_COLUMN) 
		{
		}
	}
}
