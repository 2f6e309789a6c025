/*
 * Edit command with no logic of its own; it passes entity code 16, FeatureDescriptor's
 * unique-constraint entity, to its base.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditUniqueConstraintCommandHandler:AbstractEditCommandHandler
	{
		public EditUniqueConstraintCommandHandler():base(16)
		{
		}
	}
}
