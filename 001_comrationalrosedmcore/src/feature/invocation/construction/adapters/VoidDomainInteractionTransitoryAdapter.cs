namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	using System;
	
	using IDomainInteraction				= com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction;
	using IElementInteraction				= com.rational.rose.dm.core.collaboration.interaction.modelElements.IElementInteraction;
	using IEntityColumnInteraction			= com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityColumnInteraction;
	using IInteraction						= com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using IColumnInteraction				= com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
	using IDataTypeInteraction				= com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction;
	using ICheckConstraintInteraction		= com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction;
	using ITypeInformationInteraction		= com.rational.rose.dm.core.collaboration.interaction.modelElements.ITypeInformationInteraction;
	using IDomainPackageInteraction			= com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainPackageInteraction;
	using ITableInteraction					= com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction;
	using IEntityInteraction				= com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction;

	using IColumnIterator					= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator;
	using IDataTypeIterator					= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator;
	using IDomainIterator					= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDomainIterator;
	using ICheckConstraintIterator			= com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator;

	using CheckConstraintIterator			= com.rational.rose.dm.core.feature.invocation.construction.iterators.CheckConstraintIterator;
	using ColumnIterator					= com.rational.rose.dm.core.feature.invocation.construction.iterators.ColumnIterator;
	using DataTypeIterator					= com.rational.rose.dm.core.feature.invocation.construction.iterators.DataTypeIterator;
	using DomainIterator					= com.rational.rose.dm.core.feature.invocation.construction.iterators.DomainIterator;

	using IColumn							= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using ITable							= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using IDomain							= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
	using ICheckConstraint					= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint;
	using IDomainPackage					= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage;
	using IDatabase							= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
	using ISchema							= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
	using ITableSpace						= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
	using ISchemaConsumer					= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchemaConsumer;
	using ITableConsumer					= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableConsumer;
	using IColumnConsumer					= com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
	using IDatabaseDataTypeResolver			= com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver;
	using INativeDataType					= com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;

	using System.Collections;

	/// <summary> feature class representing a domain/column instance.  This column must live in the
	/// datamodel (as opposed to inside an entity) , and it can represent a characteristic
	/// stored in an enterprise model.
	/// </summary>
	public class VoidDomainInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, IDomainInteraction 
	{
		/// <summary> see IColumnInteraction</summary>
		public virtual ICheckConstraintIterator CheckConstraints
		{
			get
			{
				// The iterator is built over the domain itself, so the constraints listed are the
				// ones attached to the domain and not to any column that uses it.
				return new CheckConstraintIterator(Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual IDataTypeInteraction DataTypeInteraction
		{
			get
			{
                // The data type adapter gets both the current type name and the domain, so it
                // reflects the native type the domain holds at the time of the call.
                string s = Column.DataTypeName;
				IDataTypeInteraction d = new DataTypeInteractionTransitoryAdapter(s, Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return d;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual System.String DataType
		{
			get
			{
				System.String s = Column.DataTypeName;
				return s;
			}
			
			set
			{
				IDomain n = Column;

				// Setting the same name returns early so an unchanged type is not rebuilt by the
				// resolver. The comparison is case-sensitive, so a name differing only in case is
				// resolved again.
				if (n.DataTypeName.Equals(value))
					return ;
				// The type is never renamed in place. The owning package's resolver builds a new
				// native type and replaces the old one wholesale.
				IDatabaseDataTypeResolver ddtr = n.OwingDomainPackage.DatabaseDataTypeResolver;
				INativeDataType ndt = ddtr.createNativeDataType(value);
				n.NativeDataType = ndt;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual int DefaultValueType
		{
			get
			{
				return Column.DefaultValueType;
			}
			
			set
			{
				// The stored code is an SByte, so only values from -128 to 127 survive. In an
				// unchecked context the cast keeps the low byte, so 200 would be stored as -56.
				Column.DefaultValueType = (SByte) value;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual System.String DefaultValue
		{
			get
			{
				// Codes 0 to 5 return the name the domain reports for that kind of default. Codes
				// 6 and 7 return the stored literal. Code 8, and any code not listed, yields an
				// empty string.
				int i = DefaultValueType;
				System.String s = "";

				switch (i)
				{
					case 0: s = Column.queryDefaultValueTypeName(0); break;
					case 1: s = Column.queryDefaultValueTypeName(1); break;
					case 2: s = Column.queryDefaultValueTypeName(2); break;
					case 3: s =  Column.queryDefaultValueTypeName(3); break;
					case 4: s = Column.queryDefaultValueTypeName(4); break;
					case 5: s = Column.queryDefaultValueTypeName(5); break;
					case 6: s = Column.DefaultValue; break;
					case 7: s = Column.DefaultValue; break;
					case 8: s = ""; break;
				}
				return s;
			}
			
			set
			{
				// The value must not be null, since ToUpper is called on it. Code 8 is the
				// starting point and means "no default". Names are matched case-insensitively
				// against kinds 0 to 5 in that order, and the first match wins.
				int i = 8;
				if (value.ToUpper().Equals(Column.queryDefaultValueTypeName(0).ToUpper()))
					i = 0;
				else if (value.ToUpper().Equals(Column.queryDefaultValueTypeName(1).ToUpper()))
					i = 1;
				else if (value.ToUpper().Equals(Column.queryDefaultValueTypeName(2).ToUpper()))
					i = 2;
				else if (value.ToUpper().Equals(Column.queryDefaultValueTypeName(3).ToUpper()))
					i = 3;
				else if (value.ToUpper().Equals(Column.queryDefaultValueTypeName(4).ToUpper()))
					i = 4;
				else if (value.ToUpper().Equals(Column.queryDefaultValueTypeName(5).ToUpper()))
					i = 5;
				
				//if we didn't get a match and the string they passed in wasn't empty then it
				//must be a literal value
				if (i == 8 && value.Length > 0)
					i = 6;
				
				// The caller's string is stored verbatim even when it matched a kind name, so its
				// casing is kept. This setter only ever produces 0 to 6 or 8, never 7. An empty
				// string gives 8.
				Column.DefaultValue = value;
				// This goes through the DefaultValueType property and so through its SByte cast.
				DefaultValueType = i;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual bool ForBitData
		{
			get
			{
				return Column.ForBitData;
			}
			
			set
			{
				Column.ForBitData = value;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual int Length
		{
			get
			{
				return Column.DataTypeSize;
			}
			
			set
			{
                // Setting a length rebuilds the native type from the current type name plus the
                // new length, and replaces the domain's type object.
                IDomain n = Column;
                string a = n.DataTypeName;
				IDatabaseDataTypeResolver ddtr = n.OwingDomainPackage.DatabaseDataTypeResolver;
				INativeDataType ndt = ddtr.createNativeDataType(a, value);
				n.NativeDataType = ndt;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual bool Nullable
		{
			get
			{
				return Column.Nullable;
			}
			
			set
			{
				Column.Nullable = value;
			}
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual bool UniqueKey
		{
			get
			{
				return Column.Unique;
			}
			
			set
			{
				Column.Unique = value;
			}
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual int Precision
		{
			get
			{
				return Column.DataTypePrecision;
			}
			
			set
			{
                IDomain n = Column;
                // The current scale is read first so it is passed back unchanged with the new
                // precision. For example, with precision 10 and scale 2, setting Precision to 12
                // asks the resolver for (name, 12, 2).
                int s = n.DataTypeScale;
                string a = n.DataTypeName;
				IDatabaseDataTypeResolver ddtr = n.OwingDomainPackage.DatabaseDataTypeResolver;
				INativeDataType ndt = ddtr.createNativeDataType(a, value, s);
				n.NativeDataType = ndt;
			}
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual int Scale
		{
			get
			{
				return Column.DataTypeScale;
			}
			
			set
			{
                IDomain n = Column;
                // The mirror of the Precision setter: the current precision is kept and passed
                // with the new scale. For example, (10, 2) with Scale set to 4 asks for (name, 10,
                // 4).
                int p = n.DataTypePrecision;
                string a = n.DataTypeName;
				IDatabaseDataTypeResolver ddtr = n.OwingDomainPackage.DatabaseDataTypeResolver;
				INativeDataType ndt = ddtr.createNativeDataType(a, p, value);
				n.NativeDataType = ndt;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual bool GenerateOnServer
		{
			get
			{
				// GenerateOnServer is stored as the domain's persist-to-server flag.
				return Column.PersistToServer();
			}
			
			set
			{
				Column.setPersistToServer(value);
			}
			
		}
		
		/// <summary> see IColumnInteraction
		/// 
		/// returns the vector of all the columns that use a particular domain
		/// </summary>
		public virtual IColumnIterator ColumnsUsingDomain
		{
			get
			{
                // Ten is only the initial capacity; the list grows as matches are added.
                ArrayList columnVector = new ArrayList(10);
				
				// This walks every schema of the owning data model. The nested consumers filter by
				// DBMS and then collect matching columns from every table into columnVector.
				Column.getOwningDataModel().enumerateSchemata(new AnonymousClassISchemaConsumer(columnVector, this));
				
				return new ColumnIterator(columnVector, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		
		/// <summary> local convenience method to get the underlying column (IDomain) object</summary>
		private IDomain Column
		{
			get
			{
				// Every member relies on this cast. The constructor accepts any IColumn, so an
				// element that is not an IDomain throws InvalidCastException on first use.
				return (IDomain) abstractDataModelElement;
			}
			
		}
		/// <summary> see IColumnInteraction - constant value of 4</summary>
		public virtual int ColumnType
		{
			get
			{
				// The value is fixed for every domain, and the setter discards its input.
				return 4;
			}
			
			set
			{
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual System.String ComputedExpression
		{
			set
			{
			}
			
		}
		/// <summary> see IColumnInteraction - constant value of false</summary>
		public virtual bool Derived
		{
			get
			{
				return false;
			}
			
			set
			{
			}
			
		}
		/// <summary> see IColumnInteraction - constant value of false</summary>
		public virtual bool ForeignKey
		{
			get
			{
				return false;
			}
			
		}
		/// <summary> see IColumnInteraction - constant value of false</summary>
		public virtual bool Identity
		{
			get
			{
				return false;
			}
			
			set
			{
			}
			
		}
		/// <summary> see IColumnInteraction - constant value of "" </summary>
		public virtual System.String MappedFrom
		{
			get
			{
				System.String s = "";
				return s;
			}
		}
		/// <summary> see IColumnInteraction - constant value of 0</summary>
		public virtual int Order
		{
			get
			{
				return 0;
			}
			
			set
			{
			}
			
		}
		/// <summary> see IColumnInteraction - constant value of false</summary>
		public virtual bool PrimaryKey
		{
			get
			{
				return false;
			}
			
			set
			{
			}
			
		}
		/// <summary> see IColumnInteraction - constant value of null</summary>
		public virtual ITableInteraction Table
		{
			get
			{
				return null;
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual IDomainInteraction DependingOnDomain
		{
			set
			{
			}
			
			get
			{
                // This returns a new adapter over this same domain rather than a domain it depends
                // on. The setter discards its input.
                IDomain d = Column;
                IDomainInteraction i = new DomainInteractionTransitoryAdapter(d, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return i;
			}
		}
		
		/// <summary> see IInteraction</summary>
		public virtual IDomainPackageInteraction DomainPackage
		{
			get
			{
				return createDomainPackageInteractionTransitoryAdapter(Column.OwingDomainPackage);
			}
			
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual System.String CorrelatedName
		{
			get
			{
				return "";
			}
			
		}
		/// <summary> see IEntityColumnInteraction - constant value of null</summary>
		public virtual IEntityInteraction Entity
		{
			get
			{
				return null;
			}
			
			set
			{
			}
		}
		/// <summary> see IColumnInteraction - constant value of false
		/// 
		/// The explicit nullable property refers to whether or not the column
		/// should explicitly have NULL specified as an option.
		/// </summary>
		public virtual bool ExplicitNullable
		{
			get
			{
				return false;
			}
			
			set
			{
			}
			
		}
		/// <summary> constructs a new domain instance.
		/// 
		/// </summary>
		/// <param name="column"></param>
		/// <param name="advisor">
		/// </param>
		/// <param name="userInteractionConnection">
		/// </param>
		public VoidDomainInteractionTransitoryAdapter(IColumn column, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(column, advisor, userInteractionConnection)
		{
		}
		
		/// <summary> see IElementInteraction</summary>
		public virtual bool queryIsConstrainable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction</summary>
		public virtual IDataTypeIterator queryAvailableDataTypes()
		{
			IDataTypeIterator dti = new DataTypeIterator(Column, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return dti;
		}
		
		/// <summary> see IColumnInteraction</summary>
		public virtual ICheckConstraintInteraction addCheckConstraint()
		{
			ICheckConstraint cc = Column.addCheckConstraint();
			ICheckConstraintInteraction cci = new CheckConstraintInteractionTransitoryAdapter(cc, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return cci;
		}
		
		/// <summary> see IColumnInteraction</summary>
		public virtual bool removeCheckConstraint(ICheckConstraintInteraction checkConstraint)
		{
			// The constraint is removed by name, so the argument must not be null. True is
			// returned whether or not a constraint with that name existed.
			Column.removeCheckConstraint(checkConstraint.Name);
			return true;
		}
		
		/// <summary> see IColumnInteraction</summary>
		public virtual int edit()
		{
            // No editing takes place; the call always returns 0.
            return 0;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsNullableEnabled()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction</summary>
		public virtual bool queryIsCandidateKey()
		{
			return false;
		}
		
		/// <summary> (quasi) see IColumnInteraction
		/// 
		/// A column is used to describe the values of a concept inside an entity.
		/// this query determines if this can be changed.  A node's type is determined
		/// by it's semantic (the presence or absence of FK), and total/definite information.
		/// </summary>
		public virtual bool queryIsTypeChangeable()
		{
			return false;
		}
		
		/// <summary> see IColumnInteraction - constant value of false</summary>
		public virtual bool querySupportsComputedExpression()
		{
			return false;
		}
		
		/// <summary> see IColumnInteraction - constant value of false</summary>
		public virtual bool swap(IColumnInteraction swapWith)
		{
			return false;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsDataTypeChangeble()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsPrecisionChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsScaleChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsLengthChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsUniqueConstraintChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsForBitDataChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsPrimaryKeyChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsNullableChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsIdentityChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of true</summary>
		public virtual bool queryIsDefaultValueChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction - constant value of  true</summary>
		public virtual bool queryIsDomainChangeable()
		{
			return true;
		}
		
		/// <summary> see IColumnInteraction</summary>
		public virtual IDomainIterator queryAvailableDependingOnDomains()
		{
			// Candidate domains come from the owning package's DBMS and the owning data model.
			IDomainIterator rdi = new DomainIterator(Column.OwingDomainPackage.DBMS, Column.getOwningDataModel(), abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return rdi;
		}
		
		/// <summary> used to create new domain package interactions for this column's associated package</summary>
		private DomainPackageInteractionTransitoryAdapter createDomainPackageInteractionTransitoryAdapter(IDomainPackage domainPackage)
		{
			return new DomainPackageInteractionTransitoryAdapter(domainPackage, abstractModelStoreInteractionAdvisor, userInteractionConnection );
		}
		
		
		/* (non-Javadoc)
		* @see com.rational.rose.dm.core.collaboration.interaction.modelElements.INamedElementInteraction#getName()
		*/
		public override System.String getName()
		{
			// Always empty, even though the underlying domain has a name. The search in
			// ColumnsUsingDomain uses Column.getName(), not this method.
			return "";
		}
		/// <summary> see INamedElementInteraction - constant value of ""</summary>
		public override System.String Name
		{
			get
			{
				return "";
			}
		}
		/// <summary> see IColumnInteraction</summary>
		public virtual bool queryIsExplicitNullVisible()
		{
			return false;
		}
		
		/// <summary> see IColumnInteraction</summary>
		public virtual bool queryShouldPrimaryKeyEnable()
		{
			return true;
		}
		/// <summary>
		/// These nested classes carry state through the schema, table and column enumerations. Each
		/// level keeps a reference to its enclosing instance, and the same columnVector list is
		/// handed down so all matches land in one list.
		/// </summary>
		class AnonymousClassISchemaConsumer : ISchemaConsumer
		{
			public AnonymousClassISchemaConsumer(ArrayList columnVector, VoidDomainInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(columnVector, enclosingInstance);
			}
			private void  InitBlock(ArrayList columnVector, VoidDomainInteractionTransitoryAdapter enclosingInstance)
			{
				this.columnVector = columnVector;
				this.enclosingInstance = enclosingInstance;
			}
			private System.Collections.ArrayList columnVector;
			private VoidDomainInteractionTransitoryAdapter enclosingInstance;
			public VoidDomainInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeSchema(ISchema schema)
			{
				// Schemas whose database is on a different DBMS than the domain's package are
				// skipped entirely, tables included.
				if (schema.OwningDatabase.DBMS == Enclosing_Instance.Column.OwingDomainPackage.DBMS)
					schema.enumerateTables(new AnonymousClassITableConsumer(this));
			}
			class AnonymousClassITableConsumer : ITableConsumer
			{
				public AnonymousClassITableConsumer(AnonymousClassISchemaConsumer enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(AnonymousClassISchemaConsumer enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private AnonymousClassISchemaConsumer enclosingInstance;
				public AnonymousClassISchemaConsumer Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				public virtual void  consumeTable(ITable table)
				{
					// The schema consumer's list is passed on, so columns from every table
					// accumulate in the list created by ColumnsUsingDomain.
					table.enumerateColumns(new AnonymousClassIColumnConsumer(Enclosing_Instance.columnVector, this));
				}
				class AnonymousClassIColumnConsumer : IColumnConsumer
				{
					public AnonymousClassIColumnConsumer(ArrayList columnVector, AnonymousClassISchemaConsumer.AnonymousClassITableConsumer enclosingInstance)
					{
						InitBlock(columnVector, enclosingInstance);
					}
					private void  InitBlock(ArrayList columnVector, AnonymousClassISchemaConsumer.AnonymousClassITableConsumer enclosingInstance)
					{
						this.columnVector = columnVector;
						this.enclosingInstance = enclosingInstance;
					}
					private System.Collections.ArrayList columnVector;
					private AnonymousClassISchemaConsumer.AnonymousClassITableConsumer enclosingInstance;
					public AnonymousClassISchemaConsumer.AnonymousClassITableConsumer Enclosing_Instance
					{
						get
						{
							return enclosingInstance;
						}
						
					}
					public virtual void  consumeColumn(IColumn column)
					{
						// Columns are matched by domain name with a case-sensitive comparison, not
						// by object identity, so any domain of the same name counts. The chain of
						// Enclosing_Instance calls walks table consumer, schema consumer, then
						// this adapter.
						if (column.DependingOnDomain.getName().Equals(Enclosing_Instance.Enclosing_Instance.Enclosing_Instance.Column.getName()))
							columnVector.Add(column);
					}
				}
			}
		}
	}
}
