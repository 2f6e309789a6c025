using System;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> This class creates an object of type SSColumn.  It is used to
	/// hold those Sybase column attributes that are different from the
	/// BaseColumn attributes.
	/// <p>
	/// SSColumn extends the BaseColumn object.</p>
	/// <p>
	/// An object of type SSColumn is intialized with a table name, column name and
	/// other different attribute information. 
	/// <p>
	/// SSColumn contains the following attribute one for a newly identified
	/// attribute in Sybase and two for attributes that need to be modified from
	/// the BaseColumn attribute types in Sybase.
	/// <p>
	/// Sybase-specific attributes:
	/// <ul>
	/// <li>
	/// isClustered</li>
	/// <li>
	/// fillFactor</li>
	/// <li>
	/// domainName</li>
	/// </ul>
	/// </summary>
	public class SSColumn:BaseColumn
	{

		/// <summary> 
		/// Returns the Sybase column attribute for whether the column is
		/// clustered or nonclustered.
		/// </summary>
		protected internal virtual bool Clustered
		{
			get
			{
				return isClustered_Renamed_Field;
			}
			
		}
		
		/// <summary> Returns the Sybase column fill factor attribute.</summary>
		/// <seealso cref="SSColumn"> 
		/// </seealso>
		protected internal virtual int FillFactor
		{
			get
			{
				return fillFactor;
			}
			
		}
		/// <summary> 
		/// Returns the Sybase column domain name attribute for a user-defined type.
		/// </summary>
		/// <seealso cref="SSColumn"> 
		/// </seealso>
		/// Sets the Sybase column domain name attribute for a user-defined type. 
		protected internal virtual string DomainName
		{
			get
			{
				return domainName;
			}
			
			set
			{
				domainName = value;
			}
			
		}
		/// <summary>
		/// Stays false unless the three-argument or object-array constructor sets it, so a column
		/// built from a name alone reports nonclustered.
		/// </summary>
		protected internal bool isClustered_Renamed_Field;
		/// <summary>
		/// Stays 0 unless set by a constructor, and there is no setter, so the fill factor cannot
		/// change after construction.
		/// </summary>
		protected internal int fillFactor;
		/// <summary>
		/// Null means no user-defined type. populateTable assigns it only when the catalog reports
		/// a non-empty domain name for the column.
		/// </summary>
		protected internal string domainName = null;
		
		/// <summary> SSColumn constructor that takes the column's name.</summary>
		/// <seealso cref="SSColumn"> 
		/// </seealso>
		/// <param name="columnName">
		/// The column name of an SSColumn object. 
		/// </param>
		public SSColumn(string columnName):base(columnName)
		{
		}
		
		/// <summary>
		/// SSColumn constructor that takes the column name, fill factor indicator
		/// and whether the column is clustered.
		/// </summary>
		/// <seealso cref="SSColumn"> 
		/// </seealso>
		/// <param name="cName">
		/// column's name.
		/// </param>
		public SSColumn(string cName, int fillFactor, bool isClustered):base(cName)
		{
			// Fill factor and clustering are per-column here, so an index constraint can carry
			// different values for each of its columns.
			isClustered_Renamed_Field = isClustered;
			this.fillFactor = fillFactor;
		}
		
		/// <summary> 
		/// SSColumn constructor that takes the column name and an array of object
		/// Useful when the type of column cannot be determined.
		/// </summary>
		/// <seealso cref="SSColumn"> 
		/// </seealso>
		/// <param name="cName">
		/// column's name.
		/// </param>
		/// <param name="vGroup">
		/// array.
		/// </param>
		public SSColumn(string cName, System.Object[] vGroup):base(cName)
		{
			/* Re-instantiate ALL transient data members */
			domainName = null;
			
			/* Start restoration of all serialized data members */
			fillFactor = ((System.Int32) vGroup[0]);
			// vGroup must hold at least two entries: a boxed Int32 fill factor at index 0 and a
			// boxed Boolean clustered flag at index 1. A shorter array throws
			// IndexOutOfRangeException, and other boxed types throw InvalidCastException.
			isClustered_Renamed_Field = ((System.Boolean) vGroup[1]);
		}
	}
}
