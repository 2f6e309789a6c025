/*
 * Answers data-type questions for one column, domain, stored procedure or stored procedure
 * parameter: which default value kinds exist, whether precision, scale and length can be set, the
 * maximum sizes, and which constraints are allowed. Each constructor stores its element in the
 * matching field, passes the same element to the base adapter, and records a tag saying which kind
 * it received. The queries branch on that tag and forward to the stored element. For procedures
 * and parameters, the nullability and key questions are answered false without asking the element.
 * The reported name is the type name given at construction, not read back from the element.
 */
using System;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// The base adapter receives the same element as the constructor, plus the advisor and user
	/// connection, so base members work on that element too.
	/// </summary>
	public class DataTypeInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction
	{
        /// <summary>
        /// Supplied by the caller and returned unchanged by getName and Name, so it does not follow
        /// later type changes made on the element itself.
        /// </summary>
        private string m_typeName = null;
      	private bool isForDomain = false;
				
		/// <summary>
		/// A constructor sets only the field that matches m_elementType, except the parameter
		/// constructor, which also fills m_storedProcedure. The others stay null, and the queries
		/// never read them because they branch on the tag first.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn m_column;
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain	m_domain;
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure m_storedProcedure;
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter m_storedProcedureParameter;

		/// <summary>
		/// Its default of 0 equals COLUMN. Any value that a query's DOMAIN, STORED_PROCEDURE and
		/// STORED_PROCEDURE_PARAMETER checks do not match falls into the final column branch.
		/// </summary>
		private	System.SByte						m_elementType;

		/// <summary>
		/// The four kinds are 0 to 3. ENUMERATION_LENGTH, 4, is the count of kinds and is never
		/// assigned as a tag.
		/// </summary>
		private struct elementTypeEnumeration_Fields{
			public static readonly System.SByte COLUMN                    = 0;
			public static readonly System.SByte DOMAIN                    = 1;
			public static readonly System.SByte STORED_PROCEDURE          = 2;
			public static readonly System.SByte STORED_PROCEDURE_PARAMETER= 3;
			public static readonly System.SByte ENUMERATION_LENGTH        = 4;
		}
		 
		public DataTypeInteractionTransitoryAdapter(System.String typeName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column, 
													IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(column, advisor, userInteractionConnection)
		{
			m_typeName = typeName;
			m_column = column;
			m_elementType	= DataTypeInteractionTransitoryAdapter.elementTypeEnumeration_Fields.COLUMN;
		}
		
		public DataTypeInteractionTransitoryAdapter(System.String typeName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain, 
										IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(domain, advisor, userInteractionConnection) {
			m_typeName = typeName;
			m_domain = domain;
			m_elementType	= DataTypeInteractionTransitoryAdapter.elementTypeEnumeration_Fields.DOMAIN;
		}

		public DataTypeInteractionTransitoryAdapter(System.String typeName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure, 
			IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(storedProcedure, advisor, userInteractionConnection) {
			m_typeName = typeName;
			m_storedProcedure = storedProcedure;
			m_elementType = DataTypeInteractionTransitoryAdapter.elementTypeEnumeration_Fields.STORED_PROCEDURE;
		}

		/// <summary>
		/// storedProcedureParameter must not be null, because OwningStoredProcedure is read from it
		/// before the tag is set.
		/// </summary>
		public DataTypeInteractionTransitoryAdapter(System.String typeName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter storedProcedureParameter, 
			IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(storedProcedureParameter, advisor, userInteractionConnection) {
			m_typeName = typeName;
			m_storedProcedureParameter = storedProcedureParameter;
			m_storedProcedure = storedProcedureParameter.OwningStoredProcedure;
			m_elementType = DataTypeInteractionTransitoryAdapter.elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER;
		}
		
		/// <summary>
		/// Both override the base adapter's name with the constructor's type name.
		/// </summary>
		public override System.String getName()  { return m_typeName; }
		public override System.String Name { get { return m_typeName; } }
		
		/// <summary>
		/// Builds a new DefaultValueTypeIterator over the stored element on every call. For the
		/// parameter tag, the parameter itself is passed, not its owning procedure.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDefaultValueTypeIterator queryDefaultValueTypes () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.DefaultValueTypeIterator(this.m_domain);
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.DefaultValueTypeIterator(this.m_storedProcedure);
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.DefaultValueTypeIterator(this.m_storedProcedureParameter);
			else
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.DefaultValueTypeIterator(this.m_column);
		}
		
		/// <summary>
		/// Same dispatch order as every query below: DOMAIN first, then STORED_PROCEDURE, then
		/// STORED_PROCEDURE_PARAMETER, and the column for anything else.
		/// </summary>
		public virtual System.Boolean queryIsPrecisionConfigurable () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryIsPrecisionConfigurable ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryIsPrecisionConfigurable();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryIsPrecisionConfigurable();
			else
				return this.m_column.queryIsPrecisionConfigurable ();
		}
		
		public virtual System.Boolean queryIsScaleConfigurable ()	{
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryIsScaleConfigurable ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryIsScaleConfigurable();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryIsScaleConfigurable();
			else
				return this.m_column.queryIsScaleConfigurable();
		}
		
		public virtual System.Boolean queryIsLengthConfigurable ()	{
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryIsLengthConfigurable ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryIsLengthConfigurable();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryIsLengthConfigurable();
			else
				return this.m_column.queryIsLengthConfigurable();						
		}
		
		/// <summary>
		/// Forwards to each element's queryCanBeForBitData, so all four kinds are asked.
		/// </summary>
		public virtual System.Boolean queryCanBeBitData () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryCanBeForBitData ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryCanBeForBitData();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryCanBeForBitData();
			else
				return this.m_column.queryCanBeForBitData();						
		}

		/// <summary>
		/// Procedures and parameters get false without consulting the element; only domains and
		/// columns are asked whether they can be nullable.
		/// </summary>
		public virtual System.Boolean queryCanBeNullable () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryCanBeNullable ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return false;
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return false;
			else
				return this.m_column.queryCanBeNullable();						
		}
        		
		/// <summary>
		/// Forwards to queryCanBeIdentityColumn for domains and columns; procedures and parameters
		/// are fixed at false.
		/// </summary>
		public virtual System.Boolean queryCanBeInIdentityConstraint () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryCanBeIdentityColumn ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return false;
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return false;
			else
				return this.m_column.queryCanBeIdentityColumn();						
		}
		
		/// <summary>
		/// All four kinds are consulted here, unlike the nullability and key queries.
		/// </summary>
		public virtual System.Boolean queryCanBeDefaulted () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryCanBeDefaulted ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryCanBeDefaulted();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryCanBeDefaulted();
			else
				return this.m_column.queryCanBeDefaulted();				
		}
		
		/// <summary>
		/// The three maximum queries share this dispatch and differ only in which queryMaximum
		/// method they forward to (length here, then scale, then precision).
		/// </summary>
		public virtual System.Int32 queryMaxLength () {				
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryMaximumLength ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryMaximumLength();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryMaximumLength();
			else
				return this.m_column.queryMaximumLength();									
		}
		
		public virtual System.Int32 queryMaxScale () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryMaximumScale ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryMaximumScale();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryMaximumScale();
			else
				return this.m_column.queryMaximumScale();									
		}
		
		public virtual System.Int32 queryMaxPrecision ()				{
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryMaximumPrecision ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return this.m_storedProcedure.queryMaximumPrecision();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return this.m_storedProcedureParameter.queryMaximumPrecision();
			else
				return this.m_column.queryMaximumPrecision();									
		}
		
		/// <summary>
		/// Maps to queryCanBeInPrimaryKeyConstraint. Procedures and parameters are fixed at false,
		/// as in the unique-constraint query below.
		/// </summary>
		public virtual System.Boolean queryCanBeInPrimaryKey ()	{
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryCanBeInPrimaryKeyConstraint ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return false;
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return false;
			else				
				return this.m_column.queryCanBeInPrimaryKeyConstraint ();			
		}
		
		public virtual System.Boolean queryCanBeInUniqueConstraint () {
			if (this.m_elementType == elementTypeEnumeration_Fields.DOMAIN)
				return this.m_domain.queryCanBeInUniqueKeyConstraint ();
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE)
				return false;
			else if (this.m_elementType == elementTypeEnumeration_Fields.STORED_PROCEDURE_PARAMETER)
				return false;
			else
				return this.m_column.queryCanBeInUniqueKeyConstraint ();
		}
		
		/// <summary>
		/// Always returns null, not an empty iterator, so a caller that iterates without a null
		/// check gets a NullReferenceException.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDefaultConstraintIterator queryDefaultConstraints () {
			return null;
		}
	}
}
