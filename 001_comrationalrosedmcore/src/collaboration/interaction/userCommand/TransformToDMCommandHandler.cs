/*
 * Starts the transform-to-DM feature on the given items or, failing those, on the whole selection.
 * It does this by building a FeatureDescriptor and handing it to invokeFeature.
 */
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.engine;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class TransformToDMCommandHandler:CommandHandler
	{
		public override void  invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
		{
			if (roseItems == null || roseItems.Length == 0 || roseItems[0] == null)
				roseItems = roseApp.queryActiveModel().queryAllSelected();
			// Both codes are fixed whatever the items are: entity 61446, FeatureDescriptor's OM
			// package entity, and operation 1024, its OM-to-DM transform.
			FeatureDescriptor fd = new FeatureDescriptor(roseApp, 61446, 1024);
			fd.setOperands(roseItems);
			invokeFeature(fd);
		}
	}
}
