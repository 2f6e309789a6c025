namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// BaseColumn interface for the objects that need to reload.
	/// This BaseColumn interface extract the common methods from initialize(ADO and ODBC).
	/// All subinterfaces should use this interface instead of the implicit extract operationdefinition. 
	/// </summary>
	public abstract class BaseColumn : com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType
	{

		/// <param name="cName">
		///                  : Name of the column.. </param>
		public BaseColumn(string cName)
		{
			name = cName;
			// Code 0 means no default until one of the DefaultAs setters runs.
			default_type=0;
		}
		///<summary>Return the name of the column.</summary>
		public virtual string Name
		{
			get
			{
				return name;
			}
			
		}

		///<summary>Does the column have a DEFAULT or not?</summary>
		public virtual bool hasDefault()
		{
			// Only default_type decides the answer: 0 means no default, any code from 1 to 6 means
			// one was set. The hasDefaultValue flag is not consulted.
			return ( default_type == 0 ? false : true );
		}

		///<summary>Sets HasDefaultValue on or off, for testing</summary>
		virtual protected internal int HasDefaultValue
		{
			set
			{
				// Only 1 turns the flag on; 0, 2 or any other value turns it off.
				hasDefaultValue = ( value==1 ? true : false );
			}
			
		}

		///<summary>Sets IsNullable on or off, for testing</summary>
		virtual protected internal int IsNullable
		{
			set
			{
				// Only 1 marks the column nullable; every other value marks it not nullable.
				isNullable = ( value==1 ? true : false );
			}
			
		}

		///<summary>Return precision for a column.</summary>
		virtual protected internal int Precision
		{
			get
			{
				return precision;
			}
			
			set
			{
				precision = value;
			}
			
		}


		///<summary>Return the scala for a column.</summary>
		virtual protected internal int Scale
		{
			get
			{
				return scale;
			}
			
			set
			{
				scale = value;
			}
			
		}
		
		///<summary>Character maximum length for the column, for CHAR and VARCHAR columns.</summary>
		virtual protected internal int MaxCharLen
		{
			get
			{
				return char_max_length;
			}
			
			set
			{
				char_max_length = value;
			}
			
		}

		///<summary>Data type of the column.</summary>
		public virtual int DataType
		{
			set
			{
				dataType = value;
			}
			
		}

		virtual public string ComputeExpression
		{
			set
			{
				compute_expression = value;
				// Setting any expression, even null or empty, marks the column as derived, and
				// nothing here clears the flag again.
				is_derived = true;
			}
		}
		
		virtual public string ComputedExpression
		{
			get
			{
				return compute_expression;
			}
		}
		
		virtual public bool Derived
		{
			get
			{
				return is_derived;
			}
		}
		
		virtual public string DefaultAsCurrentDate
		{
			set
			{
				// Default type codes used by this class are 1 current date, 2 current timestamp, 3
				// current user, 4 NULL, 5 literal, 6 expression. Each setter overwrites both the
				// code and the stored value, so the last call wins.
				default_type = 1;
				default_value = value;
			}
		}
		
		
		virtual public string DefaultAsCurrentTimeStamp
		{
			set
			{
				default_type = 2;
				default_value = value;
			}		
		}
		
		virtual public string DefaultAsNull
		{
			set
			{
				// A NULL default is recorded only when IsNullable was set to 1 beforehand; on a
				// non-nullable column the call leaves the default type and value as they were, so
				// IsNullable must be set before this.
				if (isNullable == true)
				{
					default_type = 4;
					default_value = value;
				}
			}
		}
		
		virtual public string DefaultAsCurrentUser
		{
			set
			{
				default_type = 3;
				default_value = value;
			}
		}
		
		
		virtual public string DefaultAsLiteral
		{
			set
			{
				default_type = 5;
				default_value = value;
			}
		}
		
		virtual public string DefaultAsExpression
		{
			set
			{
				default_type = 6;
				default_value = value;
			}
		}
		
		///<summary>Get the type of the default for a column.</summary>
		virtual public int DefaultType
		{
			get
			{
				return default_type;
			}
		}
		
		
		///<summary>Get the value of the default for the column (Literal, Expression only)</summary>
		virtual public string DefaultValue
		{
			get
			{
				return default_value;
			}
			
		}
		
		
		///<summary>Get and set the column type.</summary>
		virtual public string NativeDBTypeString
		{
			get
			{
				return nativeDBTypeString;
			}
			
			set
			{
				nativeDBTypeString = value;
			}
			
		}

		
		///<summary>Is column defined to be unique or not.</summary>
		virtual public bool IsUnique
		{
			get
			{
				return isUnique;
			}
			
			set
			{
				isUnique = value;
			} 	
		}

		///<summary>Getter and setter for table name.</summary>
		virtual protected internal string TableName
		{
			get
			{
				return tableName;
			}

			set
			{
				tableName = value;
			}
		}
		
		public string name;
		public string comments;
		protected internal int char_max_length;
		protected internal int precision;
		protected internal int scale;
		protected internal bool is_derived;
		protected internal bool is_identity;
		protected internal bool isNullable = false;
		protected internal bool hasDefaultValue = false;
		protected internal bool isUnique = false;
		protected internal int dataType;
		protected internal int default_type;
		protected internal string default_value;
		protected internal string compute_expression;
		protected internal int seed;
		protected internal int increment;
		protected internal string identity_desc;
		protected internal string nativeDBTypeString;
		protected internal string tableName = null;

		/// <summary>Set the Identity flag for a cloumn.
		/// MS SQL Server IDENTIFY (seed, increment) 
		/// </summary>
		public virtual void setIdentity(int s, int i)
		{
			seed = s;
			increment = i;
			// The seed and increment form is stored apart from the text form; a column can hold
			// both, and either overload sets the identity flag.
			is_identity = true;
		}

		/// <summary>Set the identity flag with a description.
		/// syntax: AUTOINCREMENT(start, increment) or AUTOINCREMENT  or AUTOINCREMENT START WITH start INCREMENT BY increment
		/// </summary>
		public virtual void setIdentity(string d)
		{
			// The description is kept as given, in any of the AUTOINCREMENT forms above, and is
			// not parsed here.
			identity_desc = d;
			is_identity = true;
		}

		/// <summary>
		/// Get the identity flag and description 
		/// </summary>
		public virtual bool getIdentity(ref int s, ref int i, ref string d)
		{
			// Returns false for a column never passed to setIdentity; true once either overload
			// has run.
			if (!is_identity)
				return false;
			s = seed;
			i = increment;
			d = identity_desc;
			return true;
		}

		/// <summary>
		/// Check the identity flag for a column
		/// </summary>
		public virtual bool isIdentity()
		{
			return is_identity;
		}
	}
}
