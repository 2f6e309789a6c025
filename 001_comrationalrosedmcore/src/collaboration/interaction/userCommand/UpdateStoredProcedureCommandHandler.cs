/*
 * Update command with no logic of its own; it only passes entity code 24 to
 * AbstractUpdateCommandHandler, which does the work.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateStoredProcedureCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateStoredProcedureCommandHandler():base(24)
		{
		}
	}
}
