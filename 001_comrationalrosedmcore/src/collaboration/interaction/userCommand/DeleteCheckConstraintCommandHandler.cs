/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_CHECK_CONSTRAINT_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// All delete behaviour lives in the base class. This type only fixes the element kind to check
	/// constraints.
	/// </summary>
	internal class DeleteCheckConstraintCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteCheckConstraintCommandHandler()
			: base(DataModeler.CHECK_CONSTRAINT) 
		{
		}
	}
}
