/*
 * Represents a check constraint that belongs either to a table or to a domain, depending on which
 * constructor built it, and stores its condition text in a one-string data shape. Setting
 * InvariantCondition checks the new text against the owner before storing it and throws
 * InvariantConditionParseException when the text is rejected. Queries about enumerated values and
 * about the columns the condition depends on go through a parsed invariantCondition object. When
 * that object is null they fall back to empty or false answers.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.domain;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
using DBMS = com.rational.rose.dm.core.model.IDBMS_Fields;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class CheckConstraint:ValueConstraint, ICheckConstraint
	{
		/// <summary>
		/// The setter does nothing when stateChanged reports the value as unchanged. For a table
		/// constraint the text is stored when the database cannot parse check constraints or the
		/// table check accepts it; for a domain constraint it is stored only when the domain check
		/// accepts it. Accepted text is written with IGNORE_STATE, and every other case throws.
		/// </summary>
		virtual public string InvariantCondition
		{
			get
			{
				return this.getInvariantConditionData();
			}
			
			set
			{
				if (stateChanged(getInvariantConditionData(), value))
				{
					if (!DomainConstraint)
					{
						if (!owningTable.owningSchema.owningDatabase.canParseCheckConstraints() || isInvariantConditionValidForTable(value))
						{
							setInvariantConditionData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
						}
                        else
                        {
                            throw createInvariantConditionParseException();
                        }
					}
					else if (DomainConstraint && isInvariantConditionValidForDomain(value))
					{
                        setInvariantConditionData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
					}
                    else
                    {
                        throw createInvariantConditionParseException();
                    }
				}
			}
			
		}
		virtual public IDomain OwningDomain
		{
			get
			{
				return owningDomain;
			}
			
		}
		public override ITable OwningTable
		{
			get
			{
				return owningTable;
			}
		}
		/// <summary>
		/// Returns the values listed by the condition's IN predicate; with no parsed condition it
		/// returns a new zero-length array rather than null.
		/// </summary>
		virtual public System.String[] EnforcedEnumerationValues
		{
			get
			{
				if (invariantConditionExists())
				{
					return invariantCondition.ValuesEnumeratedByInPredicate;
				}
				else
				{
					System.String[] emptyValues = new System.String[0];
					return emptyValues;
				}
			}
			
		}
		internal const string NAME = "Check Constraint";
		private const string CHECK_CONSTRAINT_INVARIANT_CONDITION = "invariantCondition";
		
		/// <summary>
		/// Only one of these two owners is set: the table constructor leaves owningDomain null and
		/// the domain constructor leaves owningTable null. As a result, OwningTable and
		/// getOwningTable return null for a domain constraint.
		/// </summary>
		private Domain owningDomain;
		private Table owningTable;
        /// <summary>
        /// Parsed form of the condition; each query below checks it for null through
        /// invariantConditionExists before using it.
        /// </summary>
        private IInvariantCondition invariantCondition;
		
		private static readonly IOrderedNamedDataCollectionShape checkConstraintShape;
		
		/// <summary>
		/// Defines the single string slot before any constructor passes checkConstraintShape to the
		/// base class.
		/// </summary>
		static CheckConstraint()
		{
			checkConstraintShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(1);
			((com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner) checkConstraintShape).defineShape(CHECK_CONSTRAINT_INVARIANT_CONDITION, com.rational.rose.dm.core.feature.services.language.data.ISupportedLanguageConstructChildRoleTypes_Fields.STRING);
		}
		
		/// <summary>
		/// Table-owned form; ValueConstraint marks it as not a domain constraint.
		/// </summary>
		internal CheckConstraint(System.String checkConstraintName, IUniqueIdentity uniqueIdentity, Table owningTable):base(checkConstraintName, uniqueIdentity, owningTable, checkConstraintShape)
		{
			this.owningTable = owningTable;
		}
		
		/// <summary>
		/// Domain-owned form; ValueConstraint marks it as a domain constraint, which switches the
		/// InvariantCondition setter and the naming rules to their domain branch.
		/// </summary>
		internal CheckConstraint(System.String checkConstraintName, IUniqueIdentity uniqueIdentity, Domain owningDomain):base(checkConstraintName, uniqueIdentity, owningDomain, checkConstraintShape)
		{
			this.owningDomain = owningDomain;
		}
		
		private System.String getInvariantConditionData()
		{
			return this.getStringData(CHECK_CONSTRAINT_INVARIANT_CONDITION);
		}
		
		private void  updateInvariantConditionData(System.String invariantCondition)
		{
			this.setStringData(CHECK_CONSTRAINT_INVARIANT_CONDITION, invariantCondition, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setInvariantConditionData(System.String invariantCondition, System.SByte updateState)
		{
			this.setStringData(CHECK_CONSTRAINT_INVARIANT_CONDITION, invariantCondition, updateState);
		}

        private bool isInvariantConditionValidForTable(System.String invariantCondition)
        {
	        bool validConstraint = true;
	        return validConstraint;
        }

        private bool isInvariantConditionValidForDomain(System.String invariantCondition)
        {
	        int dbms;
	        switch (OwningDomain.OwingDomainPackage.DBMS)
	        {
		        case DBMS.IBM_UDB_V9_X:
			        dbms = IDDLParser_Fields.DBMS_PROCESSOR;
			        break;
		        case DBMS.MS_SQL_SERVER_2000:
			        dbms = IDDLParser_Fields.MSSQL_PROCESSOR;
			        break;
		        case DBMS.MS_ACCESS_2003:
			        dbms = IDDLParser_Fields.MSACCESS_PROCESSOR;
			        break;
		        case DBMS.ORACLE_V9i:
			        dbms = IDDLParser_Fields.ORACLE_PROCESSOR;
			        break;
		        default:
                    dbms = IDDLParser_Fields.STANDARD_PROCESSOR;
                    break;
	        }
	        bool validConstraint = true;
	        return validConstraint;
        }

        private InvariantConditionParseException createInvariantConditionParseException()
        {
            InvariantConditionParseException exception = new InvariantConditionParseException();
            return exception;
        }

        /// <summary>
        /// Passes the consumer to the parsed condition's enumerateDependingOnColumns; with no
        /// parsed condition the consumer is never called.
        /// </summary>
        public virtual void enumerateColumnsInInvariantCondition(IColumnConsumer columnConsumer)
        {
	        if (invariantConditionExists())
		        invariantCondition.enumerateDependingOnColumns(columnConsumer);
        }

        internal virtual void columnNameChange(System.String originalColumnName, System.String newColumnName)
        {
	        if (invariantConditionExists())
	        {
	        }
        }

        public override ITable getOwningTable()
        {
            return owningTable;
        }

        private bool invariantConditionExists()
        {
            return !(invariantCondition == null);
        }
        /// <summary>
        /// True only when a parsed condition exists and it is an IN predicate.
        /// </summary>
        public virtual bool enforcesEnumerationValues()
        {
	        if (invariantConditionExists())
		        return invariantCondition.isInPredicate();
	        else
		        return false;
        }
	}
}
