/*
 * Holds seventeen text prefixes, one for each kind of Data Modeling entity. Each prefix is a field
 * with a default value and a property to read or replace it. Unlike IdentifierCounter, this class
 * has no index entry. Each instance keeps its own set, so a change through a setter affects only
 * that instance.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.identifier
{
	/// <summary>  
	///  Holds the naming convention prefixes used to create unique identifiers for Data
	///  Modeling entities. Each prefix starts with its default and may be changed.
	///  </summary>
	public class IdentifierPrefix : IIdentifierPrefix
	{
		/// <summary>
		/// The defaults come from field initializers, so every new instance holds them before any
		/// setter runs.
		/// </summary>
		private System.String databasePrefix = "DB_";
		private System.String domainPackagePrefix = "DP_";
		private System.String schemaPrefix = "S_";
		private System.String domainPrefix = "DOM_";
		private System.String tablePrefix = "T_";
		private System.String viewPrefix = "V_";
		private System.String joinPrefix = "J_";
		private System.String columnPrefix = "COL_";
		private System.String triggerPrefix = "TR_";
		private System.String constraintPrefix = "TC_";
		private System.String primarykeyPrefix = "PK_";
		private System.String foreignKeyPrefix = "FK_";
		private System.String storedProcedurePackagePrefix = "SPP_";
		private System.String storedProcedurePrefix = "SP_";
		private System.String storedProcedureParameterPrefix = "P_";
		private System.String tableSpacePrefix = "TS_";
		private System.String containerPrefix = "C_";
		
		/// <summary>
		/// Setters store the value as given with no check, so null or an empty string is kept and
		/// returned unchanged by the getter.
		/// </summary>
		virtual public System.String DatabasePrefix
		{
			get { return databasePrefix; }
			set { databasePrefix = value; }
		}
		virtual public System.String DomainPackagePrefix
		{
			get { return domainPackagePrefix; }
			set { domainPackagePrefix = value; }
		}
		virtual public System.String SchemaPrefix
		{
			get { return schemaPrefix; }
			set { schemaPrefix = value; }
		}
		virtual public System.String DomainPrefix
		{
			get { return domainPrefix; }
			set { domainPrefix = value; }
		}
		virtual public System.String TablePrefix
		{
			get { return tablePrefix; }
			set { tablePrefix = value; }
		}
		virtual public System.String ViewPrefix
		{
			get { return viewPrefix; }
			set { viewPrefix = value; }
		}
		virtual public System.String JoinPrefix
		{
			get { return joinPrefix; }
			set { joinPrefix = value; }
		}
		virtual public System.String ColumnPrefix
		{
			get { return columnPrefix; }
			set { columnPrefix = value; }
		}
		virtual public System.String TriggerPrefix
		{
			get { return triggerPrefix; }
			set { triggerPrefix = value; }
		}
		virtual public System.String ConstraintPrefix
		{
			get { return constraintPrefix; }
			set { constraintPrefix = value; }
		}
		/// <summary>
		/// The property name PrimarykeyPrefix keeps the lower-case k of its field, and callers must
		/// use that exact spelling.
		/// </summary>
		virtual public System.String PrimarykeyPrefix
		{
			get { return primarykeyPrefix; }
			set { primarykeyPrefix = value; }
		}
		virtual public System.String ForeignKeyPrefix
		{
			get { return foreignKeyPrefix; }
			set { foreignKeyPrefix = value; }
		}
		virtual public System.String StoredProcedurePackagePrefix
		{
			get { return storedProcedurePackagePrefix; }
			set { storedProcedurePackagePrefix = value; }
		}
		virtual public System.String StoredProcedurePrefix
		{
			get { return storedProcedurePrefix; }
			set { storedProcedurePrefix = value; }
		}
		virtual public System.String StoredProcedureParameterPrefix
		{
			get { return storedProcedureParameterPrefix; }
			set { storedProcedureParameterPrefix = value; }
		}
		virtual public System.String TableSpacePrefix
		{
			get { return tableSpacePrefix; }
			set { tableSpacePrefix = value; }
		}
		virtual public System.String ContainerPrefix
		{
			get { return containerPrefix; }
			set { containerPrefix = value; }
		}
	}
}
