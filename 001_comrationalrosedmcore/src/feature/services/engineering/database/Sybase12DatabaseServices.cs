using System;
using System.IO;
using System.Collections;
using com.rational.rose.dm.core.feature.services.engineering.database.datatype;
using com.rational.rose.dm.core.user.messageID;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> This class extends the DatabaseServices class. This class hold the tables 
	/// in the Sybase database.
	/// </summary>
	
	public class Sybase12DatabaseServices:DatabaseServices
	{
		protected internal Sybase12Schema sybase12Schema = null;
		protected internal ErrorHandler errH = null;
		private const System.String SQL_SELECT_FOR_SYSCOMMENTS = "select * from syscomments c where c.id=";
		
		/// <summary>Returns the catalogs supported by the database service.</summary>
		public override System.String[] AllCatalogs
		{
			get
			{
				if (!schemaInitialized)
					schemaInitialized = schemaInit();

				try
				{
					// Catalog names are read fresh on every access, and a COM failure is logged
					// and then rethrown to the caller.
					allCatalogs = sybase12Schema.AllCatalogs;
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					Console.Error.WriteLine(e.Message);
					throw e;
				}
				return allCatalogs;
			}					
		}
		/// <summary>Sets the catalog supported by the database service.</summary>
		public override System.String CatalogName
		{
			set
			{
				catalogName = value;
				// Before the schema exists, only the local name changes. schemaInit later passes
				// catalogName to the new schema, so the value still takes effect.
				if (schemaInitialized)
				{
					sybase12Schema.catalogName = value;
					sybase12Schema.con.CatalogName = value;
				}
			}
			
		}
		/// <summary> This method gets or sets the error handler. 
		/// </summary>
		protected internal virtual ErrorHandler ErrorHandler
		{
			get
			{
				return errH;
			}
			
			set
			{
				errH = value;
			}
			
		}
		/// <summary> This method gets the Sybase12Schema. 
		/// </summary>
		/// <returns>The Sybase12Schema.
		/// </returns>
		public virtual Sybase12Schema Sybase12Schema
		{
			get
			{
				return sybase12Schema;
			}
			
		}

		
	public Sybase12DatabaseServices(System.String connectionString, System.String catalogName, int databaseType, ErrorHandler errHandler):base(connectionString, catalogName, databaseType)
		{
			//Precondition.
			//! ConnectionString must not be null in valid Sybase12DatabaseServices.
			//! CatalogName must not be null in valid Sybase12DatabaseServices.
			this.ErrorHandler = errHandler;
		}
		
	public Sybase12DatabaseServices(System.String connectionString, System.String catalogName, int databaseType):base(connectionString, catalogName, databaseType)
		{
			//Precondition.
			//! ConnectionString must not be null in valid Sybase12DatabaseServices.
			//! CatalogName must not be null in valid Sybase12DatabaseServices.
		}

		/// <summary> Constructor creates the Sybase12DatabaseServices.  This class holds 
		/// all the Schemas for Sybase 12 and executes the command for the 
		/// creation of the table.
		/// </summary>
		/// <param name="connectionString">The connection string from the DDL.
		/// </param>
		/// <param name="databaseType">The integer value for the database type from the DDL.
		/// </param>
		public Sybase12DatabaseServices(System.String connectionString, int databaseType):base(connectionString, databaseType)
		{
			//Precondition.
			//! ConnectionString must not be null in valid Sybase12DatabaseServices.
		}
		
		/// <summary> Process the table information stored in the physical database from the 
		/// Sybase database. This method tried to get the Sybase schema from the 
		/// database and call various methods to initializes the table information 
		/// in the Sybase database.
		/// </summary>
		/// <returns> boolean  
		/// If the method finds all the information, it returns true. 
		/// If any exception is at hand, it returns false.
		/// </returns>
		public override bool populatePhysicalDatabase()
		{
			//Precondition. Query to build the list of table attributes.
			bool populate_physical_db = true;
			try
			{
				if (!schemaInitialized)
					schemaInitialized = schemaInit();

				// A failed population is classified before giving up. An uninitialized connection
				// is checked first, because an empty table result set would otherwise be
				// misreported as a database with no tables.
				if (!sybase12Schema.populateSchema())
				{
					if (!sybase12Schema.con.IsInitialized || !sybase12Schema.con.IsInitializedDataServiceConsumer)
					{
						errH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_CONNECTION_NOT_INITIALIZED);
						return false;
					}
					
					if (sybase12Schema.getSS65TablesRS() == null)
					{
						errH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE);
						return false;
					}
				}

				// Table names must be registered before table IDs and before preProcessing, which
				// run on the schema state these calls set up.
				if (!sybase12Schema.setSS65TableNames(sybase12Schema.TableNames))
				{
				    errH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE);
			            return false;    
				}
				
				if (!sybase12Schema.setSS65TableIDs(sybase12Schema.TableID)) return false;
				
				// Process what are needed before the Schemas are populated.
				sybase12Schema.preProcessing();
				
				// Initialize the relationship Hashtable.
				this.Relationship = sybase12Schema.RelationShipTable;

				// Populate stored procedure
				if(HasStoredProcedure)
                StoredProcedures = sybase12Schema.processStoredProcedure();
				
				// Populate view
				if(HasView)
				   Views = sybase12Schema.processView();
				
				populate_physical_db = populateTable();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				errH.writeLogMessage(e.Message);
				populate_physical_db = false;
			}
			
			// The connection is cleaned up only on success. On failure it stays open.
			if (populate_physical_db)
				closeDB();
			
			return populate_physical_db;
		}
		
		/// <summary>Connects to the physical repository. If the connection fails, 
		/// returns false. Only needs to be performed (at most) once per session.
		/// </summary>
		/// <returns>
		/// boolean 
		/// true:  connection succeeds.
		/// false: connection fails
		/// </returns>
		public override bool schemaInit()
		{
			//Precondition. 
			//! connnectionString should not be null. 
			//! catalogName should not be null. 
			//! dbType should be a valid value.
			
			bool schema_init_passed = true;
			
			baseSchema = new BaseSchema(dbType);
			
			// The error handler passes into the schema here, so set it before the first schema
			// initialization. A later ErrorHandler assignment does not reach an existing schema.
			sybase12Schema = new Sybase12Schema(connectionString, catalogName, dbType, this.ErrorHandler);
			
			sybase12Schema.BaseSchema = baseSchema;
			
			return schema_init_passed;
		}
		
		/// <summary>Iterator of the per-table census information that populates
		/// the Tables attribute.
		/// </summary>
		/// <returns>boolean 
		/// true:  assignment succeeds.
		/// false: assignment fails
		/// </returns>
		public override bool populateTable()
		{
			//Precondition.
			//No tables for the Catalog.
			bool ret_val = true;

			// Read once, so a callback change during population is not seen. A null callback just
			// skips progress and log reporting.
			IReverseEngineeringFromDBCallBack reeCallBack = this.CallBack;
			try
			{
				if (sybase12Schema == null)
				{
					ret_val = false;
					return ret_val;
				}
				
				//Get the percentage completed.
				int	 percent_complete = PercentComplete;
				
				String[] table_schemas = null;
				
				String[] table_names = null;

				table_names = sybase12Schema.TableNames;
				
				table_schemas = sybase12Schema.TableSchemas;
				
				// Table progress covers the range from 20 to 70 percent. For example, 25 tables
				// give (70-20)/25 = 2 points per table.
				int total_progress = 70;
				int base_progress = 20;
				int notification_inc_cnt = table_names.Length;
				// With zero tables this divides by zero. In floating point that gives Infinity,
				// which goes unused because the loop does not run, and the method returns false.
				float throttle_by_num_notes = (((float)total_progress - (float)base_progress) / notification_inc_cnt);
				float fraction_complete = (float)percent_complete;
				
				//Get the detailed info for tables.
				for (int cnt = 0; cnt < table_names.Length; cnt++)
				{
					//Get column names for each table.
					String[] vector_column_names = sybase12Schema.getColumnNames(table_names[cnt]);
					int number_of_column = vector_column_names.Length;
					
					//Get the default value and domain like user-defined-type.
					ArrayList ret_arr = sybase12Schema.getColumnDefaultValueAndTypeString(table_names[cnt]);
					//Get scale, precision, max character length, is_nullable and has_default.
					ArrayList ret_arr2 = sybase12Schema.getColumnScalePrecisionMaxCharacterLengthIsNullableHasDefault(table_names[cnt]);
					
					//Get domain information for rules.
					ArrayList ret_arr3 = null;
					// Set to the number of rule domains when hasRule returns rule data, so the
					// loop below adds them as check constraints.
					int domain_num = 0;
					String[] domain_values = null;
					String[] domain_names = null;
					
					if (sybase12Schema.hasRule())
					{
						ret_arr3 = sybase12Schema.getDomainForRule(table_names[cnt]);
						// ret_arr3 is positional: index 0 holds rule values and index 1 holds
						// domain names, in matching order.
						domain_values = (String[]) ret_arr3[0];
						domain_names = (String[]) ret_arr3[1];
						domain_num = domain_names.Length;
					}
					
					// All the per-column arrays are assumed to be aligned by position with the
					// column names from getColumnNames. A shorter array throws inside the column
					// loop.
					String[] default_value = (String[]) ret_arr[0];
					String[] type_name = (String[]) ret_arr[1];
					String[] domain_name_for_column = (String[]) ret_arr[2];
					
					int[] scale = (int[]) ret_arr2[0];
					int[] precision = (int[]) ret_arr2[1];
					int[] character_max_length = (int[]) ret_arr2[2];
					int[] is_nullable = (int[]) ret_arr2[3];
					int[] has_default = (int[]) ret_arr2[4];
					int[] is_identity = (int[]) ret_arr2[5];
					
					//Initialize the current column.
					SSTable aTable = new SSTable(table_names[cnt]);
					aTable.numberOfColumn = vector_column_names.Length;
					aTable.name = table_names[cnt];
					aTable.schema_name = table_schemas[cnt];
					aTable.type = 0;
					
					// Constraints are built before the columns are added, so each constraint
					// carries its own SSColumn objects rather than references to the table's
					// columns.
					aTable.assignConstraintList(sybase12Schema.buildConstraintListForTable(aTable.name));
					
					//Assign domain name to tables that do not have constraints.
					for (int vcol_cnt = 0; vcol_cnt < domain_num; vcol_cnt++)
					{
						String[] table_column = new String[2];
						table_column[0] = aTable.name;
						table_column[1] = domain_names[vcol_cnt];
						aTable.putConstraints(domain_names[vcol_cnt], new SSConstraint(domain_names[vcol_cnt], domain_values[vcol_cnt], 0));
						errH.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_RULE, table_column);
					}
					
					// Populate the trigger list
					if (HasTrigger)
					    aTable.assignTriggerList(sybase12Schema.populateTriggerForTable(aTable.name));
					
					//Initialize each column.
					for (int vcol_cnt = 0; vcol_cnt < vector_column_names.Length; vcol_cnt++)
					{
						SSColumn aColumn = new SSColumn(vector_column_names[vcol_cnt]);
						
						aColumn.MaxCharLen = character_max_length[vcol_cnt];
						aColumn.Precision = precision[vcol_cnt];
						aColumn.Scale = scale[vcol_cnt];
						
						aColumn.IsNullable = is_nullable[vcol_cnt];
						aColumn.HasDefaultValue = has_default[vcol_cnt];
						aColumn.NativeDBTypeString = type_name[vcol_cnt];
						aColumn.TableName = aTable.name;
						
						//Assign domain information to the column if there are any.
						if(!domain_name_for_column[vcol_cnt].Equals(""))
							aColumn.DomainName = domain_name_for_column[vcol_cnt];
						
						// An identity flag of 1 marks the column as identity with an empty
						// argument. Any other value leaves it unset.
						if (is_identity[vcol_cnt] == 1){
							aColumn.setIdentity("");
						}
						
						if (has_default[vcol_cnt] == 1)
						{						
							// Recognized system defaults are checked first, in order: current
							// user, current date, then null. Only other values go on to the
							// expression-or-literal test.
							if (default_value[vcol_cnt].Equals(IDataType_Fields.SYBASE_SYS_USER))
								aColumn.DefaultAsCurrentUser = default_value[vcol_cnt];
							else if (default_value[vcol_cnt].Equals(IDataType_Fields.SS70_SYS_GETDATE))
								aColumn.DefaultAsCurrentDate = default_value[vcol_cnt];
							else if (default_value[vcol_cnt].Equals(IDataType_Fields.SYBASE_SYS_NULL))
								aColumn.DefaultAsNull = IDataType_Fields.SYBASE_SYS_NULL;
							else
							{
								// Character types always keep the default as a literal, because a
								// '+', '-', '*' or '/' in quoted text is not arithmetic. For
								// example, 1+2 on an int column becomes an expression, while 'a-b'
								// on a char column stays a literal. A negative numeric literal
								// such as -1 counts as an expression.
								if (!type_name[vcol_cnt].Equals("char") && !type_name[vcol_cnt].Equals("nchar") && !type_name[vcol_cnt].Equals("ntext") && !type_name[vcol_cnt].Equals("nvarchar") && !type_name[vcol_cnt].Equals("varchar") && !type_name[vcol_cnt].Equals("text")
									&& ((default_value[vcol_cnt].IndexOf('+') != - 1) || (default_value[vcol_cnt].IndexOf('-') != - 1) || (default_value[vcol_cnt].IndexOf('*') != - 1) || (default_value[vcol_cnt].IndexOf('/') != - 1)))
								{
									aColumn.DefaultAsExpression = default_value[vcol_cnt];
								}
								else
								{
									aColumn.DefaultAsLiteral = default_value[vcol_cnt];
								}
							}
						}
						
						aTable.addColumn(aColumn);
					}
					
					// A repeated table name replaces the earlier entry in the table map.
					putTable(table_names[cnt], aTable);
					
					//calculate the percent complete.
					fraction_complete = fraction_complete + throttle_by_num_notes;
					String[] table_name_with_msg = new String[1];
					table_name_with_msg[0] = table_names[cnt];
					// This compares the starting percentage, not the running fraction, so the
					// branch chosen is the same for every table in the run.
					if (percent_complete <= total_progress)
					{
						if (reeCallBack != null)
							reeCallBack.updateWithMessage((int) fraction_complete, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, table_name_with_msg);
					}
					else
					{
						if (reeCallBack != null)
							reeCallBack.updateWithMessage(total_progress, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, table_name_with_msg);
					}
				}
				
				// No tables, or no schema names, counts as failure even though no exception
				// occurred, and then the final 70 percent update is not sent.
				if ((table_names.Length == 0) || (table_schemas.Length == 0))
					ret_val = false;
				
				if (ret_val == true)
				{
					if (reeCallBack != null)
						reeCallBack.update(total_progress);
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				Console.Error.WriteLine(e.Message);
				if (reeCallBack != null)
					reeCallBack.writeLogMessage(e.Message);
				ret_val = false;
			}
			
			return ret_val;
		}
		
		/// <summary>
		/// Actions performed after remote tables cleared.  
		/// populateTable() handles this.
		/// <para>
		/// Blank implementation.
		/// </para>
		/// </summary>
		public override void  dumpTables()
		{
		}
		
		/// <summary>
		/// Print collected catalog information.  
		/// </summary>
		public virtual void  dumpSybase12Tables(int dbType)
		{
			try
			{
				// No summary file is written unless the options ask for one.
				if ( ! opt.createPDSFile())
					return;
				
				// Every table in the service map is cast to SSTable, so a non-SSTable entry would
				// throw InvalidCastException.
				System.Collections.IEnumerator enum_Renamed1 = this.elements();
				
				//setup the file.
				bool fileExists = destination_file != null && System.IO.File.Exists(destination_file.FullName) == true;
				bool dirExists = destination_file != null && System.IO.Directory.Exists(destination_file.FullName) == true;
				
				// Whatever sits at the previous destination path, file or empty directory, is
				// deleted first. A non-empty directory makes Directory.Delete throw an
				// IOException, which ends the dump.
				if (destination_file != null)
					if (fileExists || dirExists)
					{
						if (System.IO.File.Exists(destination_file.FullName))
						{
							System.IO.File.Delete(destination_file.FullName);
							fileExists = true;
						}
						else if (System.IO.Directory.Exists(destination_file.FullName))
						{
							System.IO.Directory.Delete(destination_file.FullName);
							fileExists = true;
						}
						else
							fileExists = false;
					}
				
				// The file is named after the catalog and placed under the options path. For
				// example, a catalog named sales produces sales.pds. FileMode.Create truncates any
				// existing file.
				System.String pdsFile = opt.PDSFilePath + "\\" + catalogName + ".pds";
				destination_file = new System.IO.FileInfo(pdsFile);
				destination = new System.IO.FileStream(destination_file.FullName, System.IO.FileMode.Create);
				
				while (enum_Renamed1.MoveNext())
				{
					SSTable aTable = (SSTable) enum_Renamed1.Current;
					System.String outputString = "TABLE:  " + aTable.name + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
					
					//iterate over all the columns.
					for (int i = 0; i < aTable.vColumnList.Count; i++)
					{
						SSColumn aColumn = aTable.getColumn(i);
						outputString = "        COLUMN: " + aColumn.name + "\r\n                " + aColumn.nativeDBTypeString + "\r\n                " + ((aColumn.hasDefaultValue) ? "Has Default: " + aColumn.DefaultValue: "No Default") + "\r\n                " + ((aColumn.isNullable) ? "NULLABLE": "NOT NULL") + "\r\n                " + ((aColumn.scale != 0) ? "Scale: " + aColumn.scale: "Scale : N/A") + "\r\n                " + ((aColumn.precision != 0) ? "Precision: " + aColumn.precision: "Precision: N/A") + "\r\n                " + ((aColumn.char_max_length != 0) ? "Char Max Length: " + aColumn.char_max_length: "Char Max Length: N/A") + "\r\n";
						
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
					}
					
					//iterate over all the constraints.
					System.Collections.IEnumerator vConstrEnum = aTable.elementsConstraintsList();
					
					while (vConstrEnum.MoveNext())
					{
						SSConstraint aColumnConstr = (SSConstraint) vConstrEnum.Current;
						outputString = "";
						
						// Constraint types outside 0 to 3 are skipped without output.
						if (aColumnConstr.cType == 0)
						{
							outputString = "        CHECK CONSTRAINT: " + aColumnConstr.name + "\r\n                " + aColumnConstr.expression + "\r\n";
							
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
						}
						else if (aColumnConstr.cType == 1)
						{
							outputString = "        PRIMARY KEY CONSTRAINT: " + aColumnConstr.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							for (int j = 0; j < aColumnConstr.vColumnList.Count; j++)
							{
								SSColumn oneColConstr = aColumnConstr.getConstraintColumn(j);
								outputString = oneColConstr.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							}
							outputString = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
						}
						else if (aColumnConstr.cType == 2)
						{
							outputString = "        FOREIGN KEY CONSTRAINT: " + aColumnConstr.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							for (int j = 0; j < aColumnConstr.vColumnList.Count; j++)
							{
								SSColumn oneColConstr = aColumnConstr.getConstraintColumn(j);
								outputString = oneColConstr.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							}
							outputString = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
						}
						else if (aColumnConstr.cType == 3)
						{
							outputString = "        UNIQUE CONSTRAINT: " + aColumnConstr.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							for (int j = 0; j < aColumnConstr.vColumnList.Count; j++)
							{
								SSColumn oneColConstr = aColumnConstr.getConstraintColumn(j);
								outputString = oneColConstr.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							}
							outputString = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
						}
					}
					
					//iterate over all the index over constraints.
					System.Collections.IEnumerator vIndexConstrEnum = aTable.elementsIndexConstraintsList();
					
					// Index constraints are all written in one form regardless of cType.
					while (vIndexConstrEnum.MoveNext())
					{
						SSConstraint aColumnConstr = (SSConstraint) vIndexConstrEnum.Current;
						outputString = "";
						
						{
							outputString = "        INDEX CONSTRAINT: " + aColumnConstr.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							for (int j = 0; j < aColumnConstr.vColumnList.Count; j++)
							{
								SSColumn oneColConstr = aColumnConstr.getConstraintColumn(j);
								outputString = oneColConstr.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
							}
							outputString = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString)));
						}
					}
				}
				
				//Create relationships for Schema design.
				System.String outputString2 = null;
				// Without relationship data, the file is closed here with a single marker line.
				if (dbRelationshipHashtable == null)
				{
					outputString2 = "NO RELATIONSHIP INFORMATIONS.\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					destination.Close();
					return ;
				}
				
				System.Collections.IEnumerator schemaElemnum = dbRelationshipHashtable.Values.GetEnumerator();
				outputString2 = "RELATIONSHIP INFORMATIONS:\r\n";
				SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
				while (schemaElemnum.MoveNext())
				{
					Relationship r_schema = (Relationship) schemaElemnum.Current;
					
					outputString2 = "NAME:\t\t" + r_schema.theRelationshipName + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					
					outputString2 = "Parent Table:\t\t" + r_schema.thePrimaryTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					
					outputString2 = "Child Table:\t\t" + r_schema.theForeignTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					
					outputString2 = "Parent Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					for (int i = 0; i < r_schema.vPrimaryKeys.Count; i++)
					{
						outputString2 = (System.String) r_schema.vPrimaryKeys[i];
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
						// The separator is written between keys only, so {a,b} becomes "a, b" with
						// no trailing comma.
						if (i < r_schema.vPrimaryKeys.Count - 1)
						{
							outputString2 = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
						}
					}
					outputString2 = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					
					outputString2 = "Child Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					for (int i = 0; i < r_schema.vForeignKeys.Count; i++)
					{
						outputString2 = (System.String) r_schema.vForeignKeys[i];
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
						if (i < r_schema.vForeignKeys.Count - 1)
						{
							outputString2 = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
						}
					}
					outputString2 = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					
					outputString2 = "RIUpdate:\t\t" + sybase12Schema.fromRuleFindString(r_schema.updateRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
					
					outputString2 = "RIDelete:\t\t" + sybase12Schema.fromRuleFindString(r_schema.deleteRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(outputString2)));
				}
				
				// Only IOException is caught. If an exception occurs after the stream opens, the
				// stream is not closed.
				destination.Close();
			}
			catch (System.IO.IOException e)
			{
				System.Console.Error.WriteLine(e);
			}
		}
		
		/// <summary> This method closes the connection to the database. 
		/// 
		/// </summary>
		public override void  closeDB()
		{
			sybase12Schema.con.cleanUp();
		}
		
		/// <summary>
		/// Returns the table object associated with the table name.
		/// </summary>
		public virtual SSTable getTable(System.String tableName)
		{
			return (SSTable) dbTableHashtable[tableName];
		}

		/// <summary>
		/// Insert table object into Tables attribute associated with table name.
		/// </summary>
		/// <param name="tableName">The tableName. </param>
		/// <param name="tableToInsert">The SSTable object. </param>
		public virtual void  putTable(System.String tableName, SSTable tableToInsert)
		{
			SupportClass.PutElement(dbTableHashtable, tableName, tableToInsert);
		}
	}
}
