/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_TABLE_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to table elements.
	/// </summary>
	internal class DeleteTableCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteTableCommandHandler()
			: base(DataModeler.TABLE) 
		{
		}
	}
}
