/*
 * Shared base for the two object-identity set commands: each subclass picks the entity code, and
 * this class feeds AbstractSetCommandHandler the attributes selected in the active model.
 */
using IOException = System.IO.IOException;
using com.rational.rose.dm.util;
using com.rational.rose.dm.core;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.engine;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal abstract class SetAttributeObjectIdentity:AbstractSetCommandHandler
	{
		public SetAttributeObjectIdentity(int entityType):base(entityType)
		{
		}

		/// <summary>
		/// The context is always the active model's selected attributes, whichever subclass runs.
		/// </summary>
		protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
		{
			return roseApp.queryActiveModel().querySelectedAttributes();
		}
	}
}
