using System;
using Microsoft.Win32;
using com.rational.rose.dm.core.feature.services.engineering.database.datatype;

namespace com.rational.rose.dm.core.feature.services.engineering.database.util
{
	/// <summary>
	/// Conversion and lookup helpers shared by every schema reader.
	/// </summary>
	public class Utilities: IDataType
	{
		
		// Constructor
		public Utilities() {}
		
		//
		// fromTableTypeToString()
		//
		public virtual	String fromTableTypeToString(int tableType)
		{
			String		myTableType;
					
			// Only codes 0 to 7 are accepted. Any other value throws instead of returning null.
			switch (tableType)
			{
				case IDataType_Fields.DB_TABLES:
					myTableType="TABLE";
					break;
				case IDataType_Fields.DB_VIEW:
					myTableType="VIEW";
					break;
				case IDataType_Fields.DB_SYSTEM_TABLE:
					myTableType="SYSTEM TABLE";
					break;
				case IDataType_Fields.DB_ALIAS:
					myTableType="ALIAS";
					break;
				case IDataType_Fields.DB_SYNONYM:
					myTableType="SYNONYM";
					break;
				case IDataType_Fields.DB_GLOBAL_TEMPORARY:
					myTableType="GLOBAL TEMPORARY";
					break;
				case IDataType_Fields.DB_LOCAL_TEMPORARY:
					myTableType="LOCAL TEMPORARY";
					break;
				case IDataType_Fields.DB_EXTERNAL_TABLE:
					myTableType="EXTERNAL TABLE";
					break;
				default:
					throw new OpenSchemaException("[fromTableTypeToString] Invalid table type!");
			}
			
			return myTableType;
		}
		
		/*
		*  oledbTypeToSS70TypeString
		*/
		public virtual String oledbTypeToSS70TypeString(int oledbType, int fieldAttrib)
		{
			// This always returns null, whatever the arguments are.
			String tempString = null;
			return tempString;
		}
				
		/// <summary>
		/// Returns the text after the key up to the next ';', or to the end of the string. For
		/// example, "Data Source=db;User=x" with key "Data Source=" gives "db". The match is
		/// case-sensitive and takes the first occurrence, so a shorter key can match inside a
		/// longer one. Returns null when the key is absent.
		/// </summary>
		public virtual String parseConnectionString(String sourceString, String stringValueToParse)
		{   
			int index = sourceString.IndexOf(stringValueToParse);
			String returnedString = null;

			if(index != -1)
			{
				String tempString = sourceString.Substring(index);

				int semicolonIndex = tempString.IndexOf(";");

				if (semicolonIndex != -1)// semicolon then skip it and read the value
					returnedString = tempString.Substring(stringValueToParse.Length, (semicolonIndex)- (stringValueToParse.Length));
				else
					returnedString = tempString.Substring(stringValueToParse.Length, tempString.Length - (stringValueToParse.Length));
			}

			/**	
			* This is for the case for Access database which
			* may contain spaces in the file string. It needs
			* to be enclosed in single quote. i.e. 'c:\northwind 97.mdb'
			*/
			if(returnedString != null && returnedString.IndexOf("'")!= -1)
			{
				// Trimming first keeps the slice below aligned with the quote characters. "'c:\a
				// b.mdb' " trims to 12 characters, and Substring(1, 10) gives c:\a b.mdb. This
				// assumes the quotes are the first and last characters.
				returnedString = returnedString.Trim();// this is to remove any unwanted spaces user may enter after '
				returnedString = returnedString.Substring(1,returnedString.Length-1-1);
			}
			return returnedString;
		}
		
		/**
			* Use to extract the string from inside the pairing characters.
			* For example:-
			* material character : '(a(b(c)a)c)'
			* return value       : '(b(c)a)'
			*/
		public virtual String stripOffPairChar(String leftOne, String sourceString)
		{
			// Only "(", "{" and "[" set a closing character. For any other leftOne, rightOne stays
			// null when it is passed to the second tokenizer.
			SupportClass.Tokenizer tokenizer = null;
			SupportClass.Tokenizer tokenizer2 = null;
			String tempString = "";
			String myReturnString = "";
			int  firstCount = 0;
			String rightOne = null;
			
			// We need this right now in order to support SQL Server which use "[" and "]"
			if ( leftOne.Equals("(")) 
			{
				rightOne = ")";
			} 
			else if ( leftOne.Equals("{") ) 
			{
				rightOne = "}";
			}
			if ( leftOne.Equals("[") ) 
			{
				rightOne = "]";
			}
			
			tokenizer = new SupportClass.Tokenizer(sourceString, leftOne);
			
			try
			{
				// This runs until NextToken throws ArgumentOutOfRangeException. That exception
				// ends the loop, and the rest of the work happens in the handler.
				while ( true )
				{
					String token = tokenizer.NextToken();
					tempString = tempString + token;
					firstCount++;
				}
			}
			catch ( System.ArgumentOutOfRangeException )
			{
				tokenizer2 = new SupportClass.Tokenizer (tempString, rightOne);
				// Rejoins as many ')'-separated tokens as '('-separated tokens were read, dropping
				// the delimiters between them; it stops early when fewer tokens are left.
				for ( int j = 0; j < firstCount && tokenizer2.HasMoreTokens(); j++ )
				{
					String token = tokenizer2.NextToken();
					myReturnString = myReturnString + token;
				}
			}   
			
			return myReturnString;
		}

		/*
		* convertToDBType() : Convert UDM DataType constants to IDataTypeInfo constants.
		* Some UDM DateType doesn't match id the DataTypeInfo constants.
		* 
		*/
		public virtual int convertToDBType(int externIDatabaseType)
		{
			// Unmapped codes return 0, which is SQL70_BIT. An unknown code therefore looks like
			// BIT, not like an error.
			int idatabaseType = 0;
			switch (externIDatabaseType)
			{
				// Code 8 maps to CHAR (14), not FLOAT. Codes 6, 7 and 1 to 5 match the SQL70
				// values one to one. Codes 9 to 12 shift, for example 12 becomes UNIQUEIDENTIFIER
				// (13).
				case 6 :
					idatabaseType = IDataType_Fields.SQL70_MONEY;
					break;
				case 7 :
					idatabaseType = IDataType_Fields.SQL70_SMALLMONEY;
					break;
				case 8 :
					idatabaseType = IDataType_Fields.SQL70_CHAR;
					break;
				case 1 :
					idatabaseType = IDataType_Fields.SQL70_INT;
					break;				
				case 2 :
					idatabaseType = IDataType_Fields.SQL70_SMALLINT;
					break;	
				case 3 :
					idatabaseType = IDataType_Fields.SQL70_TINYINT;
					break;	
				case 4 :
					idatabaseType = IDataType_Fields.SQL70_DECIMAL;
					break;	
				case 5 :
					idatabaseType = IDataType_Fields.SQL70_NUMERIC;
					break;	
				case 9 :
					idatabaseType = IDataType_Fields.SQL70_FLOAT;
					break;	
				case 10 :
					idatabaseType = IDataType_Fields.SQL70_REAL;
					break;					
				case 11 :
					idatabaseType = IDataType_Fields.SQL70_DATETIME;
					break;	
				case 12 :
					idatabaseType = IDataType_Fields.SQL70_UNIQUEIDENTIFIER;
					break;	
				default :
					break;
			}
			return idatabaseType;
		}
		//added for DB2 MVS support
		public virtual String findDB2MVSDataTypeString(int typeID)
		{
			// Numeric DB2 catalog type codes map to type names. An unknown code gives an empty
			// string, not null.
			String sName = "";
			switch(typeID)
			{	
				case 384 :
					sName = "DATE";
					break;
				case 388 :
					sName = "TIME";
					break;
				case 392 :
					sName = "TIMESTMP";
					break;
				case 408 :
					sName = "CLOB";
					break;
				case 448 :
					sName = "VARCHAR";
					break;
				case 452 :
					sName = "CHAR";
					break;
				case 468 :
					sName = "GRAPHIC";
					break;
				case 480 :
					sName = "FLOAT";
					break;
				case 484 :
					sName = "DECIMAL";
					break;
				case 500 :
					sName = "SMALLINT";
					break;
				case 496 :
					sName = "INTEGER";
					break;
				case 904 :
					sName = "ROWID";
					break;
				default :
					break;
			}
			return sName;
		}

		// Check whether to use the Oracle OLE DB provider or OLE DB for ODBC.
		public virtual bool useOracleOLEDBProvider()
		{
			// This always returns false, so callers always take the OLE DB for ODBC path.
			bool useOracleOLEDBProvider = false;
			return useOracleOLEDBProvider;
		}

		public static bool getColumnNameChangePropagation()
		{
			bool colNameChangePropagation = false;
			RegistryKey keyAddinCustomSettings = null;
			
			// Reads the machine-wide setting, so a per-user value is not seen. A missing key or
			// value means false.
			keyAddinCustomSettings = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Rational Software\Rose\AddIns\Data Modeler\Custom Settings");
			
			if (keyAddinCustomSettings != null)
			{
				String allowNameChangePropagation = (String)keyAddinCustomSettings.GetValue("AllowNameChangePropagation");
				if (allowNameChangePropagation != null)
				{
					// The comparison ignores case, so "YES" and "yes" both enable propagation.
					if (allowNameChangePropagation.ToUpper().Equals("Yes".ToUpper()))
						colNameChangePropagation = true;
				}
			}
			
			if (keyAddinCustomSettings != null)
				keyAddinCustomSettings.Close();
			
			return colNameChangePropagation;
		}

		/// <summary>
		/// Returns true only when the value under HKLM\keyName exists as a string and equals
		/// checkForThis, ignoring case. A missing key or value gives false. A non-string value
		/// fails the cast.
		/// </summary>
		public static bool getRegistryKeyValue(String keyName, String keyValue, String checkForThis)
		{
			bool returnValue = false;
			RegistryKey keyAddinCustomSettings = null;
			
			keyAddinCustomSettings = Registry.LocalMachine.OpenSubKey(keyName);
			
			if (keyAddinCustomSettings != null)
			{
				String actualValue = (String)keyAddinCustomSettings.GetValue(keyValue);
				if (actualValue != null)
				{
					if ( actualValue.ToUpper().Equals(checkForThis.ToUpper()) )
						returnValue = true;
				}
			}
			
			if (keyAddinCustomSettings != null)
				keyAddinCustomSettings.Close();
			
			return returnValue;
		}
	}
}
