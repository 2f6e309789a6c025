using System;

namespace com.rational.rose.dm.core.collaboration.model.core.identifier
{
	/// <summary>
	/// The identifier service of one category of target database: it applies that database's
	/// maximum identifier length to the identifiers built from a parent name.
	/// </summary>
	public class DatabaseIdentifierService : IdentifierService, IIdentifierService
	{
		private int maxIdentifierLength;
		
		virtual public int MaxIdentifierLength
		{
			get
			{
				return maxIdentifierLength;
			}
			
		}
		
		internal DatabaseIdentifierService(IIdentifierCounter counter, int maxIdentifierLength):base(counter)
		{
			this.maxIdentifierLength = maxIdentifierLength;
		}
		
		/// <summary> True when the identifier does not exceed the maximum length.</summary>
		public virtual bool validateIdentifier(System.String identifier)
		{
			return identifier.Length <= maxIdentifierLength;
		}
		
		public virtual System.String createTriggerIdentifier(System.String tableName)
		{
			return createTriggerIdentifier(tableName, maxIdentifierLength);
		}
		
		public virtual System.String createConstraintIdentifier(System.String tableName)
		{
			return createConstraintIdentifier(tableName, maxIdentifierLength);
		}
		
		public virtual System.String createPrimaryKeyIdentifier(System.String tableName)
		{
			return createPrimaryKeyIdentifier(tableName, maxIdentifierLength);
		}
		
		public virtual System.String createForeignKeyIdentifier(System.String tableName)
		{
			return createForeignKeyIdentifier(tableName, maxIdentifierLength);
		}
		
		public virtual System.String createStoredProcedureIdentifier(System.String storedProcedurePackageName)
		{
			return createStoredProcedureIdentifier(storedProcedurePackageName, maxIdentifierLength);
		}
		
		public virtual System.String createStoredProcedureParameterIdentifier(System.String storedProcedureName)
		{
			return createStoredProcedureParameterIdentifier(storedProcedureName, maxIdentifierLength);
		}
	}
}
