using System.Collections;
using IDataType = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType;
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary> A BaseConstraintinterface for objects that need to reload.
	/// This set of interface tries to extract the common methods for the
	/// catalog objects in both ADO and ODBC Catalog Object hierarchy to
	/// One place.
	/// All the interface of the hierarchy should be extends to this Constraint. 
	/// </summary>
	public abstract class BaseConstraint : IDataType
	{
		/// <summary> Constructs a Constraint interface for a table.</summary>
		/// <param name="cName">
		///               The name of a constraint..
		/// </param>
		
		public BaseConstraint(System.String cName)
		{
			// initial_check_time is reset to 0 before anything else in the constructor runs.
			InitBlock();
			name = cName;
			// The field starts out null, so every new constraint gets its own empty column list
			// with room for 10 entries before it grows.
			if (vColumnList == null)
				vColumnList = new System.Collections.ArrayList(10);
		}
		
		/// <summary> Get the name of the type of the constraint (PRIMARY KEY, FOREIGN KEY, CHECK, UNQUE).</summary>
		virtual protected internal int Type
		{
			get
			{
				return cType;
			}
			
		}
		
		/// <summary> Getter method for a constraint's Name.</summary>
		virtual protected internal System.String Name
		{
			get
			{
				return name;
			}
			
		}
		/// <summary> Getter/Setter for the comment field of a constraint.
		/// 
		/// </summary>
		virtual protected internal System.String Comment
		{
			get
			{
				return comment;
			}
			
			set
			{
				comment = value;
			}
			
		}
		/// <summary> Getter/Setter method for parentTablerName.
		/// Parent table name is the parent relationship for child.
		/// 
		/// </summary>
		virtual protected internal System.String ParentTableName
		{
			get
			{
				return parentTableName;
			}
			
			set
			{
				parentTableName = value;
			}
			
		}

		/// <summary>Getter/Setter table owner</summary>
		virtual protected internal System.String ParentTableOwner 
		{ 
			get 
			{
				return parentTableOwner;
			}
			
			set
			{
				parentTableOwner = value;
			}
		}

		protected internal System.Collections.ArrayList vColumnList = null;

		protected internal System.String name = null;
		
		protected internal System.String comment = null;
		
		protected internal System.String expression = null;

		/// <summary>
		/// cType has no setter here and stays 0 until set directly; Type only reads it.
		/// </summary>
		protected internal int cType;
		protected internal int initial_check_time;
		
		/// <summary>
		/// The parent table name starts as an empty string rather than null, so it can be read
		/// without a null check. Owner, comment and expression start as null.
		/// </summary>
		protected internal System.String parentTableName = "";
		
		/// <summary>
		/// A constraint is not deferrable until the flag is set.
		/// </summary>
		protected internal bool deferrable = false;

		private System.String parentTableOwner = null;

		private void  InitBlock()
		{
			initial_check_time = 0;
		}
	}
}
