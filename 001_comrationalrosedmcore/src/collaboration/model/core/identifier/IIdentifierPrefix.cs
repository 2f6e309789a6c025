using System;

namespace com.rational.rose.dm.core.collaboration.model.core.identifier
{
	
	/// <summary>  
	///  This interface specifies the naming convention prefixes required for creating 
    ///  unique identifiers for Data Modeling distinct entitites.
    ///  </summary>
	public  interface IIdentifierPrefix
	{
		/// <summary>  Provides access to the current database prefix value </summary>
		System.String DatabasePrefix
		{
			// Each prefix is combined with its counter to name a new element of that kind.
			set;
			get;
		}

        /// <summary>  Provides access to the current domain package prefix value </summary>
        System.String DomainPackagePrefix
        {
            set;
            get;
        }

		/// <summary>  Provides access to the current schema prefix value </summary>
		System.String SchemaPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current domain prefix value </summary>
		System.String DomainPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current table prefix value </summary>
		System.String TablePrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current view prefix value </summary>
		System.String ViewPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current join prefix value </summary>
		System.String JoinPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current column prefix value </summary>
		System.String ColumnPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current trigger prefix value </summary>
		System.String TriggerPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current constraint prefix value </summary>
		System.String ConstraintPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current primary key prefix value </summary>
		System.String PrimarykeyPrefix
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current foreign key prefix value </summary>
		System.String ForeignKeyPrefix
		{
			set;
			get;
		}
        /// <summary>
        /// Prefixes for stored procedure packages, procedures, parameters, table spaces and
        /// containers follow the same rule as the prefixes above.
        /// </summary>
        System.String StoredProcedurePackagePrefix
        {
            set;
            get;
        }
        System.String StoredProcedurePrefix
        {
            set;
            get;
        }

        System.String StoredProcedureParameterPrefix
        {
            set;
            get;
        }
        System.String TableSpacePrefix
        {
            set;
            get;
        }
        System.String ContainerPrefix
        {
            set;
            get;
        }
	}
}
