/*
 * Represents an Oracle column's SQL data type: either a built-in internal type kept together with
 * its text as written, or a user-defined type named by a qualified id. Both kinds resolve to a
 * model native data type through the target database, and both supply their own resolution.
 * Comparison goes by kind and then by the wrapped type or id.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	
	abstract internal class SqlDataType
	{
		internal class LanguageDefined:SqlDataType
		{
			virtual internal InternalDataType LanguageDefinedDataType
			{
				get
				{
					return languageDefinedDataType_;
				}
				
			}
			private InternalDataType languageDefinedDataType_;
			/// <summary>
			/// Holds the type as written in the script, used only when the target database is not
			/// Oracle.
			/// </summary>
			private string written_;
			
			internal LanguageDefined(InternalDataType languageDefinedDataType, string written)
			{
				languageDefinedDataType_ = languageDefinedDataType;
				written_ = written;
			}
			
			/// <summary>
			/// Ignores written_, so equality depends only on the internal type.
			/// </summary>
			internal override bool equals(SqlDataType dataType)
			{
				if ((System.Object)dataType is SqlDataType.LanguageDefined)
					return LanguageDefinedDataType.equals(((SqlDataType.LanguageDefined) dataType).LanguageDefinedDataType);
				return false;
			}
			
			/// <summary>
			/// The Oracle layer's type in a database of the Oracle family; any other database's
			/// own resolver takes the type as written, as it does a user-defined type.
			/// </summary>
			internal override INativeDataType getINativeDataType(IDatabase database)
			{
				if (database.DBMS != DBMSTypeEnumeration_Fields.ORACLE)
					return database.getDatabaseDataTypeResolver().createNativeDataType(written_);
				return LanguageDefinedDataType.getINativeDataType(database);
			}
			
			public  override System.String ToString()
			{
				return LanguageDefinedDataType.ToString();
			}
		}
		
		internal class UserDefined:SqlDataType
		{
			virtual internal QualifiedIdentifier UserDefinedTypeId
			{
				get
				{
					return userDefinedTypeId_;
				}
				
			}
			private QualifiedIdentifier userDefinedTypeId_;
			
			internal UserDefined(QualifiedIdentifier userDefinedTypeId)
			{
				userDefinedTypeId_ = userDefinedTypeId;
			}
			
			internal override bool equals(SqlDataType dataType)
			{
				if ((System.Object)dataType is SqlDataType.UserDefined)
					return UserDefinedTypeId.equals(((SqlDataType.UserDefined) dataType).UserDefinedTypeId);
				return false;
			}
			
			internal override INativeDataType getINativeDataType(IDatabase database)
			{
				// The resolver receives the qualified id's text as the type name.
				return database.getDatabaseDataTypeResolver().createNativeDataType(ToString());
			}
			
			public  override System.String ToString()
			{
				return UserDefinedTypeId.ToString();
			}
		}
        
		internal abstract INativeDataType getINativeDataType(IDatabase database);
		
		internal abstract bool equals(SqlDataType dataType);
		
		/// <summary>
		/// Same empty-named placeholder as the PL/SQL side, built by this database's resolver.
		/// </summary>
		internal static INativeDataType getDummyINativeDataType(IDatabase database)
		{
			return database.getDatabaseDataTypeResolver().createNativeDataType(""); // the dummy one does not have a name
		}
	}
}
