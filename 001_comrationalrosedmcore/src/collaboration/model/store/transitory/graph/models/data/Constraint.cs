/*
 * Abstract base for data-model constraints that stores two boolean flags, deferrable and initially
 * deferred, in a shape built once in the static constructor. Subclasses with their own fields pass
 * a sub-shape, which the constructor combines with the base shape. The result goes to
 * AbstractDataModelElement together with the owner and that owner's data model. Naming rules reach
 * the owning table through the abstract getOwningTable: name length is capped by the database's
 * MaxLength, and short names are kept unique in the table's ShortenNameMap.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal abstract class Constraint:AbstractDataModelElement
	{
		virtual public bool Deferrable
		{
			get
			{
				return this.getIsDeferrableData();
			}
			
			set
			{
				this.updateIsDeferrableData(value);
			}
			
		}
		virtual public bool InitiallyDeferred
		{
			get
			{
				return this.getIsInitiallyDeferredData();
			}
			
			set
			{
				this.updateIsInitiallyDeferredData(value);
			}
			
		}
		/// <summary>
		/// Returns true, marking constraints as elements that take short names, which the name-map
		/// methods below manage.
		/// </summary>
		override public bool ShortNameElement
		{
			get
			{
				return true;
			}
			
		}
		private const string CONSTRAINT_IS_DEFERRABLE = "isDeferrable";
		private const string CONSTRAINT_IS_INITIALLY_DEFERRED = "isInitiallyDeferred";
		
		/// <summary>
		/// Shape holding the two flag slots; subclasses extend it through getCombinedShape rather
		/// than replacing it.
		/// </summary>
		private static readonly IOrderedNamedDataCollectionShape constraintShape;
		
		static Constraint()
		{
			constraintShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(2);
			((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) constraintShape).defineShape(CONSTRAINT_IS_DEFERRABLE, com.rational.rose.dm.core.feature.services.language.data.ISupportedLanguageConstructChildRoleTypes_Fields.BOOLEAN);
			((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) constraintShape).defineShape(CONSTRAINT_IS_INITIALLY_DEFERRED, com.rational.rose.dm.core.feature.services.language.data.ISupportedLanguageConstructChildRoleTypes_Fields.BOOLEAN);
		}
		
		public abstract ITable getOwningTable();
		
		/// <summary>
		/// Column-owned form; the data model comes from the first column, so the array must hold at
		/// least one element or indexing throws IndexOutOfRangeException.
		/// </summary>
		internal Constraint(System.String constraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns):base(constraintName, uniqueIdentity, owningColumns[0].getDataModel(), owningColumns, constraintShape)
		{
		}
		
		/// <summary>
		/// Same as above, but the element also stores the subclass fields, through the base shape
		/// combined with subShape.
		/// </summary>
		internal Constraint(System.String constraintName, IUniqueIdentity uniqueIdentity, Column[] owningColumns, IOrderedNamedDataCollectionShape subShape):base(constraintName, uniqueIdentity, owningColumns[0].getDataModel(), owningColumns, ((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) constraintShape).getCombinedShape(subShape))
		{
		}
		
		/// <summary>
		/// Table-owned forms take the data model from the table.
		/// </summary>
		internal Constraint(System.String constraintName, IUniqueIdentity uniqueIdentity, Table owningTable):base(constraintName, uniqueIdentity, owningTable.getDataModel(), owningTable, constraintShape)
		{
		}
		
		internal Constraint(System.String constraintName, IUniqueIdentity uniqueIdentity, Table owningTable, IOrderedNamedDataCollectionShape subShape):base(constraintName, uniqueIdentity, owningTable.getDataModel(), owningTable, ((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) constraintShape).getCombinedShape(subShape))
		{
		}
		
		/// <summary>
		/// Domain-owned forms take the data model from the domain.
		/// </summary>
		internal Constraint(System.String constraintName, IUniqueIdentity uniqueIdentity, Domain owningDomain):base(constraintName, uniqueIdentity, owningDomain.getDataModel(), owningDomain, constraintShape)
		{
		}
		
		internal Constraint(System.String constraintName, IUniqueIdentity uniqueIdentity, Domain owningDomain, IOrderedNamedDataCollectionShape subShape):base(constraintName, uniqueIdentity, owningDomain.getDataModel(), owningDomain, ((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) constraintShape).getCombinedShape(subShape))
		{
		}
		
		private bool getIsDeferrableData()
		{
			return this.getBooleanData(CONSTRAINT_IS_DEFERRABLE);
		}
		
		private void  updateIsDeferrableData(bool isDeferrable)
		{
			this.setBooleanData(CONSTRAINT_IS_DEFERRABLE, isDeferrable, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsDeferrableData(bool isDeferrable, System.SByte updateState)
		{
			this.setBooleanData(CONSTRAINT_IS_DEFERRABLE, isDeferrable, updateState);
		}
		
		private bool getIsInitiallyDeferredData()
		{
			return this.getBooleanData(CONSTRAINT_IS_INITIALLY_DEFERRED);
		}
		
		private void  updateIsInitiallyDeferredData(bool isInitiallyDeferred)
		{
			this.setBooleanData(CONSTRAINT_IS_INITIALLY_DEFERRED, isInitiallyDeferred, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsInitiallyDeferredData(bool isInitiallyDeferred, System.SByte updateState)
		{
			this.setBooleanData(CONSTRAINT_IS_INITIALLY_DEFERRED, isInitiallyDeferred, updateState);
		}
		
		/// <summary>
		/// These helpers go through the property setters, so each of their writes is marked
		/// UPDATE_STATE.
		/// </summary>
		public virtual void  setAsDeferrable()
		{
			Deferrable = true;
		}
		
		public virtual void  setAsNonDeferrable()
		{
			Deferrable = false;
		}
		
		public virtual void  setAsInitiallyDeferred()
		{
			InitiallyDeferred = true;
		}
		
		public virtual void  setAsNotInitiallyDeferred()
		{
			InitiallyDeferred = false;
		}
		
		/// <summary>
		/// Asks the owning table's database whether it supports deferrable constraints; this
		/// neither reads nor changes the Deferrable flag.
		/// </summary>
		public virtual bool canBeDeferrable()
		{
			return getOwningTable().getOwningSchema().OwningDatabase.querySupportsDeferrableConstraints();
		}
		
		/// <summary>
		/// Compares the name length with the database's MaxLength, inclusive: with a limit of 18,
		/// an 18-character name passes and a 19-character name fails.
		/// </summary>
		internal override bool queryThisNameLengthValid(System.String name)
		{
			int maxConstraintNameLengthForDBMS = getOwningTable().getOwningSchema().OwningDatabase.MaxLength;
			return name.Length <= maxConstraintNameLengthForDBMS;
		}
		
		/// <summary>
		/// Rejects a short name that is already a key in the owning table's map, so no two entries
		/// for one table share a short name.
		/// </summary>
		internal override bool canChangeShortennameTo(System.String shortname)
		{
			NameHashMap shortennameMap = getOwningTable().ShortenNameMap;
			return !shortennameMap.containsKey(shortname);
		}
		
		/// <summary>
		/// Removes the current ShortenName key from the owning table's map; returns true only when
		/// the removed value was non-null.
		/// </summary>
		internal override bool removeSQLNameFromNameMap()
		{
			NameHashMap shortenNameMap = getOwningTable().ShortenNameMap;
			System.String previousValue = (System.String) shortenNameMap.remove(ShortenName);
			return !(previousValue == null);
		}
		
		/// <summary>
		/// Registers shortenName mapped to the full name in the owning table's map and passes on
		/// the map's own result from add.
		/// </summary>
		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			NameHashMap shortenNameMap = getOwningTable().ShortenNameMap;
			return shortenNameMap.add(shortenName, name);
		}
	}
}
