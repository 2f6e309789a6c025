/*
 * Presents one domain of the transitory model through the domain interaction interface, reading
 * and writing its data type, size, default value, nullability, uniqueness and server-generation
 * flag. Most members reach the domain through the private Domain property, which casts the element
 * held by the base adapter. The size setters never edit size fields directly. Instead, they ask
 * the owning domain package's data type resolver for a new native data type, built from the
 * current type name and the changed value, and assign it back. Column-shaped members that do not
 * apply to a domain return constants and ignore writes. ColumnsUsingDomain walks schemata, tables
 * and columns through three nested consumer classes that all fill one shared list.
 */
using System;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// The base adapter holds the domain, the advisor and the user connection. Every child adapter
	/// and iterator built here is given that same advisor and connection.
	/// </summary>
	public class DomainInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction
	{
		/// <summary>
		/// Set by the constructor to the same object passed to the base. Being internal, it can be
		/// read directly by other types in the same assembly.
		/// </summary>
		internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain = null;
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator CheckConstraints
		{
			get
			{
				// Each read builds a new iterator over the domain, so an iterator obtained earlier
				// is not replaced when constraints change.
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.CheckConstraintIterator(Domain, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction DataTypeInteraction
		{
			get
			{
			    // Uses the DataTypeInteractionTransitoryAdapter constructor that takes a domain,
			    // so the returned adapter's capability queries forward to this same domain.
			    System.String returnString = Domain.DataTypeName;
			    com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction someInteraction = 
			        new DataTypeInteractionTransitoryAdapter(returnString, Domain, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				return someInteraction;
			}
			
		}
		public virtual System.String DataType
		{
			get
			{
			    System.String returnString = Domain.DataTypeName;
				return returnString;
			}
			
			set
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain myDomain = this.Domain;
				// Writing the current name again does nothing. The comparison is case-sensitive,
				// so a change of case alone still rebuilds the type.
				if (myDomain.DataTypeName.Equals(value))
					return ;

				int precision = 1;
				// The same resolver, taken from the owning domain package, is used by the Length,
				// Precision and Scale setters.
				com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver typeResolver = myDomain.OwingDomainPackage.DatabaseDataTypeResolver;
				com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType = typeResolver.createNativeDataType(value);
				// The new type is assigned before queryIsLengthConfigurable is called, so that
				// check answers for the new type rather than the old one.
				myDomain.NativeDataType = nativeDataType;
				if (myDomain.queryIsLengthConfigurable())
				{
					// This is the two-argument overload that the Length setter uses for a length,
					// here given 1, so a length-capable type starts at size 1. DataTypeName
					// already returns the name of the type assigned just above.
					nativeDataType = typeResolver.createNativeDataType(myDomain.DataTypeName, precision);
					myDomain.NativeDataType = nativeDataType;
				}
				
				// Runs after the type change, so it tests the new type. If that type cannot be in
				// a unique key, assigning UniqueKey false clears Domain.Unique.
				if (!myDomain.queryCanBeInUniqueKeyConstraint())
					UniqueKey = false;
			}
			
		}
		public virtual int DefaultValueType
		{
			get
			{
				return Domain.DefaultValueType;
			}
			
			set
			{
				// The int is narrowed to SByte, so only values within SByte range come back
				// unchanged from the getter.
				Domain.DefaultValueType = (System.SByte) value;
			}
			
		}
		public virtual System.String DefaultValue
		{
			get
			{
			    // The seven keyword kinds return the domain's name for that kind, and
			    // DEFAULT_VALUE and LITERAL return the stored text. UNDEFINED, or any kind not
			    // listed, leaves the empty string.
			    int valueType = this.DefaultValueType;
                System.String returnString = "";
				switch (valueType)
				{
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_DATE: 
                        returnString = Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_DATE);
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIME: 
						returnString = Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIME);
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIMESTAMP: 
						returnString = Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIMESTAMP);
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.DATE: 
						returnString = Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.DATE);
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIME: 
						returnString = Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIME);
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIMESTAMP: 
						returnString = Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIMESTAMP);
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.USER: 
						returnString = Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.USER);
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.DEFAULT_VALUE: 
						returnString = Domain.DefaultValue;
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.UNDEFINED: 
						break;
					
					case com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.LITERAL: 
						returnString = Domain.DefaultValue;
						break;
					}
				return returnString;
			}
			
			set
			{
				// value must not be null, since ToUpper is called on it. Each keyword name is
				// upper-cased and compared in the order below, so matching ignores case and the
				// first match decides the kind.
				int typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.UNDEFINED;
				
				if (value.ToUpper().Equals(Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_DATE).ToUpper()))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_DATE;
				else if (value.ToUpper().Equals(Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIME).ToUpper()))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIME;
				else if (value.ToUpper().Equals(Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIMESTAMP).ToUpper()))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.CURRENT_TIMESTAMP;
				else if (value.ToUpper().Equals(Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.DATE).ToUpper()))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.DATE;
				else if (value.ToUpper().Equals(Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIME).ToUpper()))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIME;
				else if (value.ToUpper().Equals(Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIMESTAMP).ToUpper()))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.TIMESTAMP;
				else if (value.ToUpper().Equals(Domain.queryDefaultValueTypeName((System.SByte) com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.USER).ToUpper()))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.USER;
				
				// Text that matches no keyword becomes LITERAL, and empty text stays UNDEFINED.
				// For example, "42" matches none and has length 2, so its kind is LITERAL.
				if ((typeEnum == com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.UNDEFINED) && (value.Length > 0))
					typeEnum = com.rational.rose.dm.core.collaboration.interaction.modelElements.DefaultConstraintEnumeration_Fields.LITERAL;

				// The raw text is stored even for keywords. The getter returns the domain's
				// keyword name for those kinds, so a value read back may differ in case from the
				// value written.
				Domain.DefaultValue = value;
				DefaultValueType = typeEnum;
			}
			
		}
		public virtual bool ForBitData
		{
			get
			{
				return Domain.ForBitData;
			}
			
			set
			{
				Domain.ForBitData = value;
			}
			
		}
		public virtual int Length
		{
			get
			{
				return Domain.DataTypeSize;
			}
			
			set
			{
				// Builds the new native type from the current type name and the new length only;
				// precision and scale are not passed to this overload.
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain myDomain = this.Domain;
				System.String dataTypeName = myDomain.DataTypeName;
				
				com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver typeResolver = myDomain.OwingDomainPackage.DatabaseDataTypeResolver;
				com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType = typeResolver.createNativeDataType(dataTypeName, value);
				myDomain.NativeDataType = nativeDataType;
			}
			
		}
		public virtual bool Nullable
		{
			get
			{
				return Domain.Nullable;
			}
			
			set
			{
				Domain.Nullable = value;
			}

		}
		
		public virtual bool UniqueKey
		{
			get
			{
				return Domain.Unique;
			}
			
			set
			{
				Domain.Unique = value;
			}

		}
		
		public virtual int Precision
		{
			get
			{
				return Domain.DataTypePrecision;
			}
			
			set
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain myDomain = this.Domain;

				// Keeps the current scale while replacing precision. For example, with precision
				// 10 and scale 2, setting Precision to 12 asks the resolver for (name, 12, 2).
				int scale = myDomain.DataTypeScale;
				System.String dataTypeName = myDomain.DataTypeName;
				
				com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver typeResolver = myDomain.OwingDomainPackage.DatabaseDataTypeResolver;
				com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType = typeResolver.createNativeDataType(dataTypeName, value, scale);
				myDomain.NativeDataType = nativeDataType;
			}
			
		}
		
		public virtual int Scale
		{
			get
			{
				return Domain.DataTypeScale;
			}
			
			set
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain myDomain = this.Domain;
				// Keeps the current precision while replacing scale. With precision 10 and scale
				// 2, setting Scale to 4 asks the resolver for (name, 10, 4).
				int precision = myDomain.DataTypePrecision;
				string dataTypeName = myDomain.DataTypeName;
				com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver typeResolver = myDomain.OwingDomainPackage.DatabaseDataTypeResolver;
				com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType = typeResolver.createNativeDataType(dataTypeName, precision, value);
				myDomain.NativeDataType = nativeDataType;
			}
			
		}
		public virtual bool GenerateOnServer
		{
			get
			{
				// Reads and writes the domain's server-persistence flag through PersistToServer
				// and setPersistToServer.
				return Domain.PersistToServer();
			}
			
			set
			{
				Domain.setPersistToServer(value);
			}

		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator ColumnsUsingDomain
		{
			get
			{
				// A new list is built on every read; 10 is only its initial capacity.
				// enumerateSchemata fills the list through the nested consumers, and only then is
				// the list wrapped in the ColumnIterator.
				System.Collections.ArrayList columnVector = new System.Collections.ArrayList(10);
				this.Domain.getOwningDataModel().enumerateSchemata(new AnonymousClassISchemaConsumer(columnVector, this));
				
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.ColumnIterator(columnVector, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		
        private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain Domain
        {
            get
            {
                // The cast holds because the class's one constructor passes an IDomain to the
                // base.
                return (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain) this.abstractDataModelElement;
            }
            
        }

        /// <summary>
        /// Always reports DOMAIN. This member and the column-shaped members after it, apart from
        /// DependingOnDomain and DomainPackage, return constants and discard anything written to
        /// them.
        /// </summary>
        public virtual int ColumnType
        {
            get
            {
                return com.rational.rose.dm.core.collaboration.interaction.modelElements.ColumnTypeEnumeration_Fields.DOMAIN;
            }
            set{}
        }

        public virtual string ComputedExpression
        {
            set{}
        }

        public virtual bool Derived
        {
            get
            {
                return false;
            }
            set{}
        }

        public virtual bool ForeignKey
        {
            get
            {
                return false;
            }
        }

        public virtual bool Identity
        {
            get
            {
                return false;
            }
            set{}
        }

        public virtual string MappedFrom
        {
            get
            {
                var returnString = "";
                return returnString;
            }
        }

        public virtual int Order
        {
            get
            {
                return 0;
            }
            set{}
        }

        public virtual bool PrimaryKey
        {
            get
            {
                return false;
            }
            set{}
        }

        /// <summary>
        /// Table and Entity give null, so a caller must handle a domain having no table or entity.
        /// </summary>
        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction Table
        {
            get
            {
                return null;
            }
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction DependingOnDomain
        {
            get
            {
                // Each read returns a new adapter over this same domain, not over another domain.
                // The setter ignores its value.
                var myDomain = this.Domain;
                var interactionReturn = new com.rational.rose.dm.core.feature.invocation.construction.adapters.DomainInteractionTransitoryAdapter(myDomain, abstractModelStoreInteractionAdvisor, userInteractionConnection);
                return interactionReturn;
            }
            set{}
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainPackageInteraction DomainPackage
        {
            get
            {                
                // Each read wraps the domain's owning package in a new package adapter that shares
                // this adapter's advisor and connection.
                return createDomainPackageInteractionTransitoryAdapter(Domain.OwingDomainPackage);
            }
        }

        public virtual string CorrelatedName
        {
            get
            {
                return "";
            }
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction Entity
        {
            get
            {
                return null;
            }
            set{}
        }

        public virtual bool ExplicitNullable
        {
            get
            {
                return false;
            }
            set{}
        }
		
		public DomainInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : 
			base(domain, advisor, userInteractionConnection)
		{
			this.domain = domain;
		}
					
		public override System.String getName()
		{
			// The name comes from the base adapter, not from any field of this class.
			return base.Name;
		}
				
		public virtual bool queryIsConstrainable()
		{
			return true;
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator queryAvailableDataTypes()
		{
			com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataTypeIterator dataTypeIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.DataTypeIterator(Domain, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return dataTypeIterator;
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction addCheckConstraint()
		{
			// The domain creates and owns the new constraint. The returned adapter only wraps it,
			// with this adapter's advisor and connection.
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint someCheckConstraint = Domain.addCheckConstraint();
					
			com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction interaction = new CheckConstraintInteractionTransitoryAdapter(someCheckConstraint, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return interaction;
		}
		
		public virtual bool removeCheckConstraint(com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction checkConstraint)
		{
			// Removal is by the interaction's Name, so checkConstraint must not be null. The
			// result is true whatever the domain did.
			Domain.removeCheckConstraint(checkConstraint.Name);
			return true;
		}
				
		/// <summary>
		/// Returns 0 without touching the domain.
		/// </summary>
		public virtual int edit()
		{
			return 0;
		}

		public virtual bool queryIsNullableEnabled()
		{
			return true;
		}

		/// <summary>
		/// Fixed answers for a domain: it is never a candidate key, queryIsTypeChangeable is false,
		/// and neither Changeble nor Changeable queries below are consulted against the domain;
		/// they all return true.
		/// </summary>
		public virtual bool queryIsCandidateKey()
		{
			return false;
		}

		public virtual bool queryIsTypeChangeable()
		{
			return false;
		}

		public virtual bool querySupportsComputedExpression()
		{
			return false;
		}

		public virtual bool swap(com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction swapWith)
		{
			return false;
		}
		
		public virtual bool queryIsDataTypeChangeble()
		{
			return true;
		}
				
		public virtual bool queryIsPrecisionChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsScaleChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsLengthChangeable()
		{
			return true;
		}		
		
		public virtual bool queryIsUniqueConstraintChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsForBitDataChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsPrimaryKeyChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsNullableChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsIdentityChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsDefaultValueChangeable()
		{
			return true;
		}
		
		public virtual bool queryIsDomainChangeable()
		{
			return true;
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDomainIterator queryAvailableDependingOnDomains()
		{            
            // The iterator is built from the owning package's DBMS value and the domain's owning
            // data model, together with this adapter's advisor and connection.
            return new com.rational.rose.dm.core.feature.invocation.construction.iterators.DomainIterator(Domain.OwingDomainPackage.DBMS, Domain.getOwningDataModel(), abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}

        private DomainPackageInteractionTransitoryAdapter createDomainPackageInteractionTransitoryAdapter (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage) {
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.DomainPackageInteractionTransitoryAdapter(domainPackage, abstractModelStoreInteractionAdvisor, userInteractionConnection);			
		}
		
		public virtual System.Boolean queryIsExplicitNullVisible ()
		{
			return false;
		}
		
		public virtual System.Boolean queryShouldPrimaryKeyEnable ()
		{
			return true;
		}
		
		/// <summary>
		/// This consumer receives each schema, the table consumer each table, and the column
		/// consumer each column. They reach the domain and the shared list by following
		/// Enclosing_Instance links upward.
		/// </summary>
		private class AnonymousClassISchemaConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchemaConsumer
		{
			public AnonymousClassISchemaConsumer(System.Collections.ArrayList columnVector, DomainInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(columnVector, enclosingInstance);
			}
			private void  InitBlock(System.Collections.ArrayList columnVector, DomainInteractionTransitoryAdapter enclosingInstance)
			{
				this.columnVector = columnVector;
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// The same list object created by ColumnsUsingDomain, so every column added below
			/// appears in the property's result.
			/// </summary>
			private System.Collections.ArrayList columnVector;
			private DomainInteractionTransitoryAdapter enclosingInstance;
			public DomainInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeSchema(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema)
			{
				// A schema whose owning database has a different DBMS value from the domain's
				// package is skipped, and none of its tables are visited.
				if (schema.OwningDatabase.DBMS == Enclosing_Instance.Domain.OwingDomainPackage.DBMS)
					schema.enumerateTables(new AnonymousClassITableConsumer(this));
			}
			
			private class AnonymousClassITableConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableConsumer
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
				public virtual void  consumeTable(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table)
				{
					// Hands the schema consumer's list down, so each table's column consumer
					// appends to the one list created by ColumnsUsingDomain.
					table.enumerateColumns(new AnonymousClassIColumnConsumer(this.enclosingInstance.columnVector, this));
				}
				
				private class AnonymousClassIColumnConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer
				{
					public AnonymousClassIColumnConsumer(System.Collections.ArrayList columnVector, AnonymousClassITableConsumer enclosingInstance)
					{
						InitBlock(columnVector, enclosingInstance);
					}
					private void  InitBlock(System.Collections.ArrayList columnVector, AnonymousClassITableConsumer enclosingInstance)
					{
						this.columnVector = columnVector;
						this.enclosingInstance = enclosingInstance;
					}
					private System.Collections.ArrayList columnVector;
					private AnonymousClassITableConsumer enclosingInstance;
					public AnonymousClassITableConsumer Enclosing_Instance
					{
						get
						{
							return enclosingInstance;
						}
						
					}
					/// <summary>
					/// Called once per column of the current table. The domain is reached through
					/// three Enclosing_Instance hops: column consumer, then table consumer, then
					/// schema consumer, then the domain adapter.
					/// </summary>
					public virtual void  consumeColumn(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
					{
						// Compared by name with case-sensitive Equals, so a column whose domain is
						// another domain with the same name is also counted; a column with no
						// domain is skipped.
						if (column.DependingOnDomain != null && column.DependingOnDomain.getName().Equals(Enclosing_Instance.Enclosing_Instance.Enclosing_Instance.Domain.getName()))
							columnVector.Add(column);
					}
				}
			}
		}
	}
}
