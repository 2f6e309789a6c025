/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_INDEX_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to index elements.
	/// </summary>
	internal class DeleteIndexCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteIndexCommandHandler()
			: base(DataModeler.INDEX) 
		{
		}
	}
}
