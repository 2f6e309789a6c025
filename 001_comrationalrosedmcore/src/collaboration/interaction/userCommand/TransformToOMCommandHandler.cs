/*
 * Sends a transform-to-OM request to a schema handler or a package handler, chosen by the first
 * item. Both nested handlers share a base that fixes operation 512, which FeatureDescriptor maps
 * to its DM-to-OM transform resource ID. They differ only in entity code: 11 for the schema
 * handler and 9 for the package handler.
 */
using System.CodeDom.Compiler;
using com.rational.rose.dm.core;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.engine;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class TransformToOMCommandHandler:CommandHandler
	{
		private TransformPackageToOMCommandHandler m_packageTransformer;
		private TransformSchemaToOMCommandHandler m_schemaTransformer;
		public TransformToOMCommandHandler()
		{
			m_packageTransformer = new TransformPackageToOMCommandHandler(this);
			m_schemaTransformer = new TransformSchemaToOMCommandHandler(this);
		}
		public override void  invoke(IDataModelerApplication roseApp, IDataModelerItem[] dmItems, IAdditionalInvocationInfo additionalInfo)
		{
			// Only null triggers the fallback to the selected packages; an empty array is kept and
			// then stopped by the guard below.
			if (dmItems == null)
				dmItems = roseApp.queryActiveModel().querySelectedPackages();
			
			// Nothing runs for a null or empty list or for a null first item.
			if (dmItems != null && dmItems.Length > 0 && dmItems[0] != null)
			{
				// Only the first item is tested. If it is a schema, the whole list goes to the
				// schema handler; anything else goes to the package handler. Example: a schema
				// followed by a package goes to the schema handler.
				if (dmItems[0].Schema)
					m_schemaTransformer.invoke(roseApp, dmItems, additionalInfo);
				else
					m_packageTransformer.invoke(roseApp, dmItems, additionalInfo);
			}
		}
		private abstract class AbstractTransformToOMCommandHandler:AbstractSimpleCommandHandler
		{
			public AbstractTransformToOMCommandHandler(int entityType):base(entityType, 512, true)
			{
			}
		}
		private class TransformPackageToOMCommandHandler:AbstractTransformToOMCommandHandler
		{
			private void  InitBlock(TransformToOMCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TransformToOMCommandHandler enclosingInstance;
			public TransformToOMCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public TransformPackageToOMCommandHandler(TransformToOMCommandHandler enclosingInstance):base(9)
			{
				InitBlock(enclosingInstance);
			}
		}
		private class TransformSchemaToOMCommandHandler:AbstractTransformToOMCommandHandler
		{
			private void  InitBlock(TransformToOMCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TransformToOMCommandHandler enclosingInstance;
			public TransformToOMCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public TransformSchemaToOMCommandHandler(TransformToOMCommandHandler enclosingInstance):base(11)
			{
				InitBlock(enclosingInstance);
			}
		}
	}
}
