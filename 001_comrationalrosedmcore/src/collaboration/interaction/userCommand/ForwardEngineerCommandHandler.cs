/*
 * Routes a forward-engineer request to one of six nested handlers, picked by the kinds of items
 * involved. invoke falls back to the active model's selection when no items are given, then checks
 * whether all items share one Type. If they do, the first item's kind flags pick the database,
 * schema, package, table or view handler; otherwise the multiple-types handler runs. Each nested
 * handler derives from a shared abstract class that fixes the operation code to 64 and, when it
 * gets no usable items, asks its own queryContext for items from the selection. The constructor
 * builds all six handlers once, and they are reused for every call.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections;
using IOException = System.IO.IOException;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.engine;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class ForwardEngineerCommandHandler:CommandHandler
	{
		private ForwardEngineerDatabaseCommandHandler m_dbHandler;
		private ForwardEngineerPackageCommandHandler m_packageHandler;
		private ForwardEngineerSchemaCommandHandler m_schemaHandler;
		private ForwardEngineerTableCommandHandler m_tableHandler;
		private ForwardEngineerViewCommandHandler m_viewHandler;
		private ForwardEngineerMultipleTypesCommandHandler m_multipleTypesHandler;
		/// <summary>
		/// Each nested handler receives this instance as its enclosing instance.
		/// </summary>
		public ForwardEngineerCommandHandler()
		{
			m_dbHandler = new ForwardEngineerDatabaseCommandHandler(this);
			m_packageHandler = new ForwardEngineerPackageCommandHandler(this);
			m_schemaHandler = new ForwardEngineerSchemaCommandHandler(this);
			m_tableHandler = new ForwardEngineerTableCommandHandler(this);
			m_viewHandler = new ForwardEngineerViewCommandHandler(this);
			m_multipleTypesHandler = new ForwardEngineerMultipleTypesCommandHandler(this);
		}
		public override void  invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
		{
			// An empty array counts the same as null, and the current selection is used instead.
			// If that selection is empty too (queryAllSelected then gives null), nothing is done.
			if (roseItems == null || roseItems.Length <= 0)
				roseItems = roseApp.queryActiveModel().queryAllSelected();
			if (roseItems == null || roseItems.Length == 0)
				return;
			
			// prevType starts at 0 but is only compared from the second item on, so the first
			// item's type can never set diff. Example: types 14, 14, 17 set diff at the third
			// item, while types 14, 14 leave it false.
			int prevType = 0, type;
			bool diff = false;
			for (int i = 0; i < roseItems.Length; i++)
			{
				type = roseItems[i].Type;
				if (i > 0 && type != prevType)
					diff = true;
				prevType = type;
			}
			
			// If every item has the same type, only the first item decides the route.
			if (!diff)
			{
				// Database is tested first, then schema, package, table and view, so an item with
				// several flags set goes to the earliest match. If none of these flags is set,
				// nothing runs.
				if (roseItems[0].Database)
					m_dbHandler.invoke(roseApp, roseItems, additionalInfo);
				else if (roseItems[0].Schema)
					m_schemaHandler.invoke(roseApp, roseItems, additionalInfo);
				else if (roseItems[0].Package)
					m_packageHandler.invoke(roseApp, roseItems, additionalInfo);
				else if (roseItems[0].Table)
					m_tableHandler.invoke(roseApp, roseItems, additionalInfo);
				else if (roseItems[0].View)
					m_viewHandler.invoke(roseApp, roseItems, additionalInfo);
			}
			else
				m_multipleTypesHandler.invoke(roseApp, roseItems, additionalInfo);
		}
		/// <summary>
		/// Shared base for the nested handlers. Its constructor fixes operation 64, which
		/// FeatureDescriptor maps to its forward-engineer resource ID, and passes true as the
		/// base's third argument.
		/// </summary>
		private abstract class AbstractForwardEngineerCommandHandler:AbstractSimpleCommandHandler
		{
			protected internal abstract IDataModelerItem[] queryContext(IDataModelerApplication roseApp);
			/// <summary>
			/// Uses queryContext when the items are null or empty or start with null, and skips the
			/// base call if that also yields null. The outer dispatcher reads roseItems[0].Type
			/// before calling here, so on that path the first item is already non-null.
			/// </summary>
			public override void  invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
			{
				if (roseItems == null || roseItems.Length == 0 || roseItems[0] == null)
					roseItems = queryContext(roseApp);
				
				if (roseItems != null)
					base.invoke(roseApp, roseItems, additionalInfo);
			}
			protected internal AbstractForwardEngineerCommandHandler(int entityType):base(entityType, 64, true)
			{
			}
		}
		private class ForwardEngineerDatabaseCommandHandler:AbstractForwardEngineerCommandHandler
		{
			private void  InitBlock(ForwardEngineerCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Back-reference to the ForwardEngineerCommandHandler that built this handler; the
			/// constructor sets it once through InitBlock.
			/// </summary>
			private ForwardEngineerCommandHandler enclosingInstance;
			public ForwardEngineerCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public ForwardEngineerDatabaseCommandHandler(ForwardEngineerCommandHandler enclosingInstance):base(4)
			{
				InitBlock(enclosingInstance);
			}

			/// <summary>
			/// Keeps the selected items whose Database flag is set, in selection order. It returns
			/// null rather than an empty array when none match, so invoke makes no base call.
			/// Example: a selection of a database, a table and a second database yields those two
			/// databases.
			/// </summary>
			protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
			{
				ArrayList vaDBs = new ArrayList(10);
				IDataModelerItem[] contextItems = roseApp.queryActiveModel().queryAllSelected();
				
				for (int i = 0, n = contextItems.Length; i < n; i++)
				{
					IDataModelerItem contextItem = (IDataModelerItem) contextItems[i];
					if (contextItem.Database)
						vaDBs.Add(contextItem);
				}

				IDataModelerItem[] topLevel = null;
				if (vaDBs.Count > 0)
				{
					topLevel = new IDataModelerItem[vaDBs.Count];
					vaDBs.CopyTo(topLevel);
				}
				return topLevel;
			}
		}
		private class ForwardEngineerPackageCommandHandler:AbstractForwardEngineerCommandHandler
		{
			private void  InitBlock(ForwardEngineerCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ForwardEngineerCommandHandler enclosingInstance;
			public ForwardEngineerCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public ForwardEngineerPackageCommandHandler(ForwardEngineerCommandHandler enclosingInstance):base(9)
			{
				InitBlock(enclosingInstance);
			}

			/// <summary>
			/// Same filtering as the database handler but on the Package flag; returns null when no
			/// selected item is a package.
			/// </summary>
			protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
			{
				ArrayList vaPackages = new ArrayList(10);
				IDataModelerItem[] contextItems = roseApp.queryActiveModel().queryAllSelected();
				
				for (int i = 0, n = contextItems.Length; i < n; i++)
				{
					IDataModelerItem contextItem = (IDataModelerItem) contextItems[i];
					if (contextItem.Package)
						vaPackages.Add(contextItem);
				}

				IDataModelerItem[] topLevel = null;
				if (vaPackages.Count > 0)
				{
					topLevel = new IDataModelerItem[vaPackages.Count];
					vaPackages.CopyTo(topLevel);
				}
				return topLevel;
			}
		}
		private class ForwardEngineerSchemaCommandHandler:AbstractForwardEngineerCommandHandler
		{
			private void  InitBlock(ForwardEngineerCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ForwardEngineerCommandHandler enclosingInstance;
			public ForwardEngineerCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public ForwardEngineerSchemaCommandHandler(ForwardEngineerCommandHandler enclosingInstance):base(11)
			{
				InitBlock(enclosingInstance);
			}

			/// <summary>
			/// Same filtering as the database handler but on the Schema flag; returns null when no
			/// selected item is a schema.
			/// </summary>
			protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
			{
				ArrayList vaSchemas = new ArrayList(10);
				IDataModelerItem[] contextItems = roseApp.queryActiveModel().queryAllSelected();
				
				for (int i = 0, n = contextItems.Length; i < n; i++)
				{
					IDataModelerItem contextItem = (IDataModelerItem) contextItems[i];
					if (contextItem.Schema)
						vaSchemas.Add(contextItem);
				}

				IDataModelerItem[] topLevel = null;
				if (vaSchemas.Count > 0)
				{
					topLevel = new IDataModelerItem[vaSchemas.Count];
					vaSchemas.CopyTo(topLevel);
				}
				return topLevel;
			}
		}
		private class ForwardEngineerTableCommandHandler:AbstractForwardEngineerCommandHandler
		{
			private void  InitBlock(ForwardEngineerCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ForwardEngineerCommandHandler enclosingInstance;
			public ForwardEngineerCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public ForwardEngineerTableCommandHandler(ForwardEngineerCommandHandler enclosingInstance):base(14)
			{
				InitBlock(enclosingInstance);
			}

			/// <summary>
			/// Same filtering as the database handler but on the Table flag; returns null when no
			/// selected item is a table.
			/// </summary>
			protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
			{
				ArrayList vaTables = new ArrayList(10);
				IDataModelerItem[] contextItems = roseApp.queryActiveModel().queryAllSelected();
				
				for (int i = 0, n = contextItems.Length; i < n; i++)
				{
					IDataModelerItem contextItem = (IDataModelerItem) contextItems[i];
					if (contextItem.Table)
						vaTables.Add(contextItem);
				}

				IDataModelerItem[] topLevel = null;
				if (vaTables.Count > 0)
				{
					topLevel = new IDataModelerItem[vaTables.Count];
					vaTables.CopyTo(topLevel);
				}
				return topLevel;
			}
		}
		private class ForwardEngineerViewCommandHandler:AbstractForwardEngineerCommandHandler
		{
			private void  InitBlock(ForwardEngineerCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ForwardEngineerCommandHandler enclosingInstance;
			public ForwardEngineerCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public ForwardEngineerViewCommandHandler(ForwardEngineerCommandHandler enclosingInstance):base(17)
			{
				InitBlock(enclosingInstance);
			}

			/// <summary>
			/// Filters the selection on the View flag; returns null when no selected item is a
			/// view.
			/// </summary>
			protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
			{
				ArrayList vaTables = new ArrayList(10);
				IDataModelerItem[] contextItems = roseApp.queryActiveModel().queryAllSelected();
				
				for (int i = 0, n = contextItems.Length; i < n; i++)
				{
					IDataModelerItem contextItem = (IDataModelerItem) contextItems[i];
					if (contextItem.View)
						vaTables.Add(contextItem);
				}

				IDataModelerItem[] topLevel = null;
				if (vaTables.Count > 0)
				{
					topLevel = new IDataModelerItem[vaTables.Count];
					vaTables.CopyTo(topLevel);
				}
				return topLevel;
			}
		}
		/// <summary>
		/// Handler for mixed selections. It is built with entity code 61447, which
		/// FeatureDescriptor maps to its multiple-types resource ID.
		/// </summary>
		private class ForwardEngineerMultipleTypesCommandHandler:AbstractForwardEngineerCommandHandler
		{
			private void  InitBlock(ForwardEngineerCommandHandler enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ForwardEngineerCommandHandler enclosingInstance;
			public ForwardEngineerCommandHandler Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public ForwardEngineerMultipleTypesCommandHandler(ForwardEngineerCommandHandler enclosingInstance):base(61447)
			{
				InitBlock(enclosingInstance);
			}

			/// <summary>
			/// Returns the whole selection unfiltered, so items of mixed kinds pass through as they
			/// are; a null selection makes invoke do nothing.
			/// </summary>
			protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
			{
				IDataModelerItem[] contextItems = roseApp.queryActiveModel().queryAllSelected();
				return contextItems;
			}
		}
	}
}
