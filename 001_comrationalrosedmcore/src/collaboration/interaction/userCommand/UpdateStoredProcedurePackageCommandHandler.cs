/*
 * Update command with no logic of its own; it only passes entity code 25 to
 * AbstractUpdateCommandHandler, which does the work.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateStoredProcedurePackageCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateStoredProcedurePackageCommandHandler():base(25)
		{
		}
	}
}
