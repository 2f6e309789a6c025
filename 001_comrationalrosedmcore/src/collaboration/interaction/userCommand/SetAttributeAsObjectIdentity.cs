/*
 * Concrete object-identity command that fixes entity code 29; SetAttributeObjectIdentity supplies
 * the selected attributes as context.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class SetAttributeAsObjectIdentity:SetAttributeObjectIdentity
	{
		public SetAttributeAsObjectIdentity():base(29)
		{
		}
	}
}
