/*
 * Models a stored procedure package owned by a schema, holding its stored procedures in a
 * StoredProcedureHashMap keyed by name. Adding a procedure goes through StoredProcedureFactory,
 * which the map invokes to build the StoredProcedure via the package's private
 * createStoredProcedure. Package renames and short-name checks are delegated to the owning schema,
 * so package names and short names are kept unique within that schema. Generated child names come
 * from the owning database's identifier definition. The isPackage flag lives in a one-slot data
 * shape built by the static constructor, and visitors see the children before the package itself.
 */
using OrderedNamedDataCollectionShapeFactory = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory;
using IDataGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex;
using IDataGraphVertex_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields;
using IStateGraphVertexFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexFactory;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
using IOrderedNamedDataCollectionShapeDesigner = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class StoredProcedurePackage : SchemaOwnedObject, IStoredProcedurePackage
	{
        /// <summary>
        /// Both wrapped flags are plain fields outside the data shape, so unlike isPackage they are
        /// never written through setBooleanData with an update state.
        /// </summary>
        virtual public bool IsPackageWrapped
        {
            get { return isPackageWrapped; }
            set { this.isPackageWrapped = value; }
        }
        virtual public bool IsPackageBodyWrapped
        {
            get { return isPackageBodyWrapped; }
            set { this.isPackageBodyWrapped = value; }
        }

        bool isPackageWrapped = false;
        bool isPackageBodyWrapped = false;
		/// <summary>
		/// Typed as Schema rather than ISchema so that owningDatabase, ShortenNameMap and the
		/// package name-change callbacks can be reached from here.
		/// </summary>
		internal Schema owningSchema;
		private StoredProcedureHashMap storedProcedures;
		/// <summary>
		/// This short-name map belongs to the package and is exposed through ShortenNameMap. The
		/// package's own short-name checks below use the schema's map instead.
		/// </summary>
		private NameHashMap shortenNameMap;
		
		/// <summary>
		/// Runs in the constructor after the base constructor. isPackage starts as false with
		/// INITIALIZE_VALUE, whereas later changes through AsPackage use UPDATE_STATE.
		/// </summary>
		private void  InitBlock()
		{
			shortenNameMap = new NameHashMap();
			setIsPackageData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			storedProcedures = CreateStoredProcedureHashMap();
		}
		public virtual NameHashMap ShortenNameMap
		{
			get
			{
				return shortenNameMap;
			}
			
		}
		public virtual ISchema OwingSchema
		{
			get
			{
				return owningSchema;
			}
			
		}
		/// <summary>
		/// Write-only counterpart of Package; both properties address the same isPackage data slot.
		/// </summary>
		public virtual bool AsPackage
		{
			set
			{
				updateIsPackageData(value);
			}
			
		}
		public virtual bool Package
		{
			get
			{
				return getIsPackageData();
			}
			
		}
		public override bool ShortNameElement
		{
			get
			{
				return true;
			}
			
		}
		
		/// <summary>
		/// The static shape is passed to the base constructor. C# runs the static constructor
		/// before the first instance is created, so the shape is already defined at this point.
		/// </summary>
		internal StoredProcedurePackage(System.String storedProcedurePackageName, IUniqueIdentity uniqueIdentity, Schema owningSchema):base(storedProcedurePackageName, uniqueIdentity, owningSchema, storedProcedurePackageShape)
		{
			InitBlock();
			this.owningSchema = owningSchema;
		}
		
		/// <summary>
		/// Checks only sibling packages in the owning schema, not the procedures inside this
		/// package.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			return !owningSchema.containsStoredProcedurePackage(newName);
		}
		
		/// <summary>
		/// Lets the schema rekey its package entry from originalName to newName.
		/// </summary>
		public override void  nameChange(System.String originalName, System.String newName)
		{
			owningSchema.storedProcedurePackageNameChange(originalName, newName);
		}
		
		/// <summary>
		/// Called when a child procedure is renamed, so that its entry moves to the new key; the
		/// procedure object itself is left unchanged.
		/// </summary>
		internal virtual void  storedProcedureNameChange(System.String originalName, System.String newName)
		{
			storedProcedures.changeKey(originalName, newName);
		}
		
		/// <summary>
		/// If setName throws ElementNamespaceConflictException for the schema-generated name, the
		/// exception is swallowed. getName then returns the unchanged old name, so a caller can
		/// compare names to see whether the rename took effect.
		/// </summary>
		public virtual System.String rename()
		{
			try
			{
				setName(owningSchema.createStoredProcedurePackageName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}
		
		/// <summary>
		/// Copies a procedure into this package. When a procedure with the source's name already
		/// exists, a fresh name from createStoredProcedureName becomes the key. After
		/// copyDataAttributesFrom runs, that procedure's name data attribute is set back to the
		/// fresh name, so the stored attribute matches its key rather than the source's name.
		/// Without a conflict, the source name is the key and no reset is done.
		/// </summary>
		public virtual IStoredProcedure addStoredProcedureLike(IStoredProcedure storedProcedure)
		{
			bool conflict = containsStoredProcedure(storedProcedure.getName());
			System.String uniqueStoredProcedureName = conflict?createStoredProcedureName():storedProcedure.getName();
			IStoredProcedure result = addStoredProcedure(uniqueStoredProcedureName);
			result.copyDataAttributesFrom(storedProcedure);
			result.ShortenName = storedProcedure.ShortenName;
			if (conflict)
				storedProcedures.get_Renamed(uniqueStoredProcedureName).NameDataAttributeOnly = uniqueStoredProcedureName;
			return result;
		}
		
		public virtual IStoredProcedure addStoredProcedure()
		{
			return addStoredProcedure(createStoredProcedureName());
		}
		
		public virtual IStoredProcedure addStoredProcedure(System.String storedProcedureName)
		{
			// A procedure added by name alone is given VoidUniqueIdentity.
			return addStoredProcedure(storedProcedureName, this.VoidUniqueIdentity);
		}
		
		public virtual IStoredProcedure addStoredProcedure(System.String storedProcedureName, IUniqueIdentity uniqueIdentity)
		{
			return storedProcedures.put(storedProcedureName, new StoredProcedureFactory(storedProcedureName, uniqueIdentity, this));
		}
		
		public virtual IStoredProcedure getStoredProcedure(System.String storedProcedureName)
		{
			return storedProcedures.get_Renamed(storedProcedureName);
		}
		
		public virtual IStoredProcedure removeStoredProcedure(System.String storedProcedureName)
		{
			return storedProcedures.remove(storedProcedureName);
		}
		
		public virtual bool containsStoredProcedure(System.String storedProcedureName)
		{
			return storedProcedures.containsKey(storedProcedureName);
		}
		
		/// <summary>
		/// Asks the database's identifier definition for a name derived from this package's name,
		/// repeating until containsStoredProcedure reports the candidate unused. The loop ends only
		/// when the generator yields an unused name.
		/// </summary>
		public virtual System.String createStoredProcedureName()
		{
			System.String storedProcedureName;
			
			do 
			{
				storedProcedureName = owningSchema.owningDatabase.getDatabaseIdentifierDefinition().createStoredProcedureIdentifier(getName());
			}
			while (containsStoredProcedure(storedProcedureName));
			
			return storedProcedureName;
		}
		
		private StoredProcedure createStoredProcedure(System.String storedProcedureName, IUniqueIdentity uniqueIdentity)
		{
			return new StoredProcedure(storedProcedureName, uniqueIdentity, this);
		}
		
		/// <summary>
		/// Walks only existent entries, whereas accept walks the map's full enumerate view.
		/// </summary>
		public virtual void  enumerateStoredProcedures(IStoredProcedureConsumer storedProcedureConsumer)
		{
			storedProcedures.enumerateExistent(storedProcedureConsumer);
		}
		
		/// <summary>
		/// Removal is carried out by the schema, keyed by this package's current name.
		/// </summary>
		public override void  removeFromSchema()
		{
			owningSchema.removeStoredProcedurePackage(getName());
		}
		
		private StoredProcedureHashMap CreateStoredProcedureHashMap()
		{
			return new StoredProcedureHashMap();
		}
		
		private bool getIsPackageData()
		{
			return getBooleanData("isPackage");
		}
		
		private void  updateIsPackageData(bool isPackage)
		{
			setBooleanData("isPackage", isPackage, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsPackageData(bool isPackage, sbyte updateState)
		{
			setBooleanData("isPackage", isPackage, updateState);
		}
		
		/// <summary>
		/// Visits only the package itself, without descending into its procedures.
		/// </summary>
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit((IStoredProcedurePackage) this);
		}
		
		/// <summary>
		/// Uses dependent-first order: each procedure the map's enumerate reaches gets the visitor
		/// before the package itself is visited. Nothing is visited when acceptVisitor returns
		/// false.
		/// </summary>
		public  override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				storedProcedures.enumerate(new AnonymousClassIStoredProcedureConsumer(dataModelVisitor, this));
				((IDataModelVisitor) dataModelVisitor).visit((IStoredProcedurePackage) this);
			}
		}
		
		/// <summary>
		/// Hands the visitor to each procedure through IDataModelVisitorAcceptor.accept, so each
		/// procedure's own accept decides what it visits.
		/// </summary>
		class AnonymousClassIStoredProcedureConsumer : IStoredProcedureConsumer
		{
			public AnonymousClassIStoredProcedureConsumer(IDataModelDependentFirstVisitor dataModelVisitor, StoredProcedurePackage enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, StoredProcedurePackage enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private StoredProcedurePackage enclosingInstance;
			public StoredProcedurePackage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStoredProcedure(IStoredProcedure storedProcedure)
			{
				((IDataModelVisitorAcceptor) storedProcedure).accept(dataModelVisitor);
			}
		}
		/// <summary>
		/// Compares the name length against the owning database's MaxLength, inclusive. With a
		/// MaxLength of 30, a 30-character name passes and a 31-character name fails.
		/// </summary>
		internal override bool queryThisNameLengthValid(System.String name)
		{
			int maxlen = owningSchema.owningDatabase.MaxLength;
			return name.Length <= maxlen;
		}
		/// <summary>
		/// Checks against the schema's short-name map, so a package short name must be unused among
		/// all entries that map holds.
		/// </summary>
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			NameHashMap storedProcedurePackages = owningSchema.ShortenNameMap;
			return !storedProcedurePackages.containsKey(shortname);
		}
		/// <summary>
		/// Returns true only when the schema's map held an entry for the current ShortenName and
		/// removed it.
		/// </summary>
		internal override bool removeSQLNameFromNameMap()
		{
			NameHashMap storedProcedurePackages = owningSchema.ShortenNameMap;
			System.String removedStoredProcedurePackageName = storedProcedurePackages.remove(ShortenName);
			return !(removedStoredProcedurePackageName == null);
		}
		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			NameHashMap storedProcedurePackages = owningSchema.ShortenNameMap;
			return storedProcedurePackages.add(shortenName, name);
		}
		
		/// <summary>
		/// Captures the arguments of addStoredProcedure so the map can build the procedure later.
		/// Being nested, it can call the private createStoredProcedure.
		/// </summary>
		public class StoredProcedureFactory : IStateGraphVertexFactory
		{
			private void  InitBlock(System.String storedProcedureName, IUniqueIdentity uniqueIdentity, StoredProcedurePackage enclosingInstance)
			{
				this.storedProcedureName = storedProcedureName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			private StoredProcedurePackage enclosingInstance;
			public StoredProcedurePackage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public StoredProcedureFactory(System.String storedProcedureName, IUniqueIdentity uniqueIdentity, StoredProcedurePackage enclosingInstance)
			{
				InitBlock(storedProcedureName, uniqueIdentity, enclosingInstance);
			}
			private System.String storedProcedureName;
			private IUniqueIdentity uniqueIdentity;
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createStoredProcedure(storedProcedureName, uniqueIdentity);
			}
		}
		
		private static IOrderedNamedDataCollectionShape storedProcedurePackageShape;
		/// <summary>
		/// Builds a one-slot shape whose single isPackage entry is the one getBooleanData and
		/// setBooleanData address by name.
		/// </summary>
		static StoredProcedurePackage()
		{
			storedProcedurePackageShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(1);
			((IOrderedNamedDataCollectionShapeDesigner) storedProcedurePackageShape).defineShape("isPackage", 5);
		}
	}
}
