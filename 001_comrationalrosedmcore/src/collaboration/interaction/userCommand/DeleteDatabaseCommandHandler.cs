/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_DATABASE_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to database elements.
	/// </summary>
	internal class DeleteDatabaseCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteDatabaseCommandHandler() : base(DataModeler.DATABASE_ELEMENT)
		{
		}
	}
}
