/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_UNIQUE_CONSTRAINT_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to unique constraints.
	/// </summary>
	internal class DeleteUniqueConstraintCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteUniqueConstraintCommandHandler()
			: base(DataModeler.UNIQUE_CONSTRAINT) 
		{
		}
	}
}
