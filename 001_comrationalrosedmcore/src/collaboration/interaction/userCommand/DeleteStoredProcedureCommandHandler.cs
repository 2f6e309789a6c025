/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_STORED_PROCEDURE_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to single stored procedures.
	/// </summary>
	internal class DeleteStoredProcedureCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteStoredProcedureCommandHandler()
			: base(DataModeler.STORED_PROCEDURE) 
		{
		}
	}
}
