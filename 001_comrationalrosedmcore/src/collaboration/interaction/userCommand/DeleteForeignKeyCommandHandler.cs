/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_FOREIGN_KEY_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to foreign keys.
	/// </summary>
	internal class DeleteForeignKeyCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteForeignKeyCommandHandler()
			: base(DataModeler.FOREIGN_KEY) 
		{
		}
	}
}
