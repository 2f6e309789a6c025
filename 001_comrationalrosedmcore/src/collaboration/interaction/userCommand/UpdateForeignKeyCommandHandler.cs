/*
 * Update command with no logic of its own; it only passes entity code 6 to
 * AbstractUpdateCommandHandler.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class UpdateForeignKeyCommandHandler:AbstractUpdateCommandHandler
	{
		public UpdateForeignKeyCommandHandler():base(6)
		{
		}
	}
}
