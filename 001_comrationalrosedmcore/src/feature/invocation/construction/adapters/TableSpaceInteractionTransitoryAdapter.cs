/*
 * Wraps a tablespace model element so interaction callers can read and change its settings, walk
 * its containers and tables, and reach its owning database. Each property reads or writes through
 * the private TableSpace cast of the base element. The adapters and the container and table
 * iterators built here get the advisor and user connection the adapter was constructed with.
 * Tables are gathered by walking the owning database's schemata through two nested consumers that
 * share one list and keep only tables tied to a tablespace of the same name.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class TableSpaceInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, ITablespaceInteraction
	{
		public virtual bool Default
		{
			get
			{
				return TableSpace.Default;
			}
			
			set
			{
				TableSpace.Default = value;
			}
			
		}
		public virtual int Type
		{
			get
			{
				return TableSpace.TableSpaceType;
			}
			
			set
			{
				// The int is narrowed to sbyte, and in the default unchecked context values
				// outside -128..127 wrap, so 200 is stored as -56; ManagedBy and PageSize narrow
				// the same way.
				TableSpace.TableSpaceType = (System
					.SByte) value;
			}
			
		}
		public virtual int ExtentSize
		{
			get
			{
				return TableSpace.ExtentSize;
			}
			
			set
			{
				TableSpace.ExtentSize = value;
			}
			
		}
		public virtual int PrefetchSize
		{
			get
			{
				return TableSpace.PrefetchSize;
			}
			
			set
			{
				TableSpace.PrefetchSize = value;
			}
			
		}
		public virtual int ManagedBy
		{
			get
			{
				return TableSpace.ManagedBy;
			}
			
			set
			{
				TableSpace.ManagedBy = (System
					.SByte) value;
			}
			
		}
		public virtual int PageSize
		{
			get
			{
				return TableSpace.PageSize;
			}
			
			set
			{
				TableSpace.PageSize = (System
					.SByte) value;
			}
			
		}
		public virtual string BufferPool
		{
			get
			{
				return TableSpace.BufferPool;
			}
			
			set
			{
				TableSpace.BufferPool = value;
			}
			
		}
		public virtual IContainerIterator Containers
		{
			get
			{
				// A new iterator is built on each read, so two reads give independent cursors over
				// the containers.
				return new ContainerIterator(TableSpace, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		public virtual ITableIterator Tables
		{
			get
			{
				// A fresh list is built on every read, so the result reflects the model as it is
				// at that moment; the 10 is only an initial capacity.
				System.Collections.ArrayList tableVector = new System.Collections.ArrayList(10);
				
				// The schema consumer adds matching tables to tableVector, and that same list is
				// then handed to the TableIterator.
				TableSpace.OwningDatabase.enumerateSchemata(new AnonymousClassISchemaConsumer(tableVector, this));
				
				return new TableIterator(tableVector, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		public virtual IDatabaseInteraction Database
		{
			get
			{
				return createDatabaseInteractionTransitoryAdapter(TableSpace.OwningDatabase);
			}
			
		}
		private ITableSpace TableSpace
		{
			get
			{
				// The cast throws InvalidCastException if the base element is not an ITableSpace.
				return (ITableSpace) abstractDataModelElement;
			}
			
		}
		
		public TableSpaceInteractionTransitoryAdapter(ITableSpace tableSpace, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(tableSpace, advisor, userInteractionConnection)
		{
		}
		
		public virtual ITablespaceTypeIterator querySupportedTablespaceTypes()
		{
			// The model's own list of available types is copied into a collection, one boxed sbyte
			// per entry; an empty array yields an iterator with no items.
			sbyte[] types = TableSpace.queryAvailableTableSpaceTypies();
			System.Collections.ArrayList tempCollection = new System.Collections.ArrayList(10);
			for (int i = 0; i < types.Length; i++)
				tempCollection.Add(types[i]);
			return new TablespaceTypeIterator(tempCollection.GetEnumerator());
		}
		public virtual IManagedByIterator querySupportedManagedBys()
		{
			System.Collections.ArrayList tempCollection = new System.Collections.ArrayList(10);
			// The values 0 and 1 are produced here, not taken from the model, each boxed as sbyte.
			for (int i = 0; i < 2; i++)
				tempCollection.Add((System.SByte) i);
			return new ManagedByIterator(tempCollection.GetEnumerator());
		}
		public virtual IPageSizeIterator querySupportedPagesSizes()
		{
			System.Collections.ArrayList tempCollection = new System.Collections.ArrayList(10);
			// The values 0 through 4 are produced here, not taken from the model, each boxed as
			// sbyte.
			for (int i = 0; i < 5; i++)
				tempCollection.Add((System.SByte) i);
			return new PageSizeIterator(tempCollection.GetEnumerator());
		}
		public virtual IContainerInteraction addContainer()
		{
			// The container is created in the model first and only then wrapped, so the returned
			// adapter always refers to an element already added.
			IContainer container = TableSpace.addContainer();
			IContainerInteraction aContainerInteraction = new ContainerInteractionTransitoryAdapter(container, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return aContainerInteraction;
		}
		public virtual void removeContainer(IContainerInteraction container)
		{
			// The container is matched by its name in the model, not by the adapter instance
			// passed in.
			TableSpace.removeContainer(container.Name);
		}
		private DatabaseInteractionTransitoryAdapter createDatabaseInteractionTransitoryAdapter(IDatabase database)
		{
			return new DatabaseInteractionTransitoryAdapter(database, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		/// <summary> We need to filter out the tables that aren't part of this table space.</summary>
		private class AnonymousClassISchemaConsumer : ISchemaConsumer
		{
			private void  InitBlock(System.Collections.ArrayList tableVector, TableSpaceInteractionTransitoryAdapter enclosingInstance)
			{
				this.tableVector = tableVector;
				this.enclosingInstance = enclosingInstance;
			}
			public TableSpaceInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.Collections.ArrayList tableVector;
			private TableSpaceInteractionTransitoryAdapter enclosingInstance;
			public AnonymousClassISchemaConsumer(System.Collections.ArrayList tableVector, TableSpaceInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(tableVector, enclosingInstance);
			}
			
			public virtual void  consumeSchema(ISchema schema)
			{
				// Each schema gets its own table consumer, but all of them append to the one list
				// made by Tables.
				schema.enumerateTables(new AnonymousClassITableConsumer(tableVector, this));
			}
			private class AnonymousClassITableConsumer : ITableConsumer
			{
				private void  InitBlock(System.Collections.ArrayList tableVector, TableSpaceInteractionTransitoryAdapter.AnonymousClassISchemaConsumer enclosingInstance)
				{
					this.tableVector = tableVector;
					this.enclosingInstance = enclosingInstance;
				}
				public TableSpaceInteractionTransitoryAdapter.AnonymousClassISchemaConsumer Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				private System.Collections.ArrayList tableVector;
				private TableSpaceInteractionTransitoryAdapter.AnonymousClassISchemaConsumer enclosingInstance;
				public AnonymousClassITableConsumer(System.Collections.ArrayList tableVector, TableSpaceInteractionTransitoryAdapter.AnonymousClassISchemaConsumer enclosingInstance)
				{
					InitBlock(tableVector, enclosingInstance);
				}
				public virtual void  consumeTable(ITable table)
				{
					// The association flag is tested first, so AssociatedTableSpace is read only
					// for associated tables; the match is a case-sensitive name comparison, not a
					// reference comparison.
					if (table.AssociatedWithTableSpace && table.AssociatedTableSpace.getName().Equals(Enclosing_Instance.Enclosing_Instance.TableSpace.getName()))
						tableVector.Add(table);
				}
			}
		}
	}
}
