/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_COLUMN_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to table columns.
	/// </summary>
	internal class DeleteColumnCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteColumnCommandHandler()
			: base(DataModeler.TABLE_COLUMN) 
		{
		}
	}
}
