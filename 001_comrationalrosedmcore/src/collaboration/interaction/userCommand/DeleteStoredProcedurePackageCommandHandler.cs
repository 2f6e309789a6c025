/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_STORED_PROCEDURE_PACKAGE_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to stored procedure packages rather than single procedures.
	/// </summary>
	internal class DeleteStoredProcedurePackageCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteStoredProcedurePackageCommandHandler()
			: base(DataModeler.STORED_PROCEDURE_PACKAGE) 
		{
		}
	}
}
