/*
 * Edit command with no logic of its own; it only hands entity code 25 to
 * AbstractEditCommandHandler, which does the work.
 */
using System.CodeDom.Compiler;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditStoredProcedurePackageCommandHandler:AbstractEditCommandHandler
	{
		public EditStoredProcedurePackageCommandHandler():base(25)
		{
		}
	}
}
