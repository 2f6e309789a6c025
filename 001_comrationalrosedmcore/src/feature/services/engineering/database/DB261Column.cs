/*
 * Holds one DB2 column as read from the catalog. It adds four things to the base column: a
 * bit-data flag, a free-space percentage, a clustering flag and a user-defined type name. Each
 * DefaultAs... setter records a default as a pair of a type code and the raw text, so the last
 * setter called wins. The database service fills instances one property at a time while it walks
 * the catalog, while constraints build them from a shared value group.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	using com.rational.rose.dm.core.feature.services.engineering.database.datatype;
	using SQLTypes = com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType_Fields;
	using com.rational.rose.dm.core.user.messageID;
	

	/// <summary>
	/// Title:        DB261Column
	/// Description:  Utility class to read DB2 schema information.
	/// </summary>
	public class DB261Column:BaseColumn
	{
        /// <summary>
        /// Starts false and is only ever switched on through IsForBitData; nothing in this class
        /// turns it back off.
        /// </summary>
        protected internal bool isForBitData = false;
        protected internal bool isClustered = false;
        protected internal int pctFree = 0;
        protected internal string userDefinedTypeName = null;

		public DB261Column(string columnName):base(columnName)
		{
		}
        /// <summary>
        /// Used for key columns whose free-space percentage and clustering flag are known up front.
        /// The values go through the properties, so any override of those properties also runs.
        /// </summary>
        public DB261Column(string columnName, int pctFree, bool isClustered):base(columnName)
        {
            this.PCTFree = pctFree;
            this.IsClustered = isClustered;
        }

        /// <summary>
        /// vGroup must hold at least two items: a boxed Int32 at index 0 for PCTFree and a boxed
        /// Boolean at index 1 for IsClustered. Unboxing any other type throws InvalidCastException.
        /// </summary>
        public DB261Column(string columnName, object[] vGroup):base(columnName)
        {
            this.isForBitData = false;
            this.userDefinedTypeName = null;
            this.PCTFree = (System.Int32) vGroup[0];
            this.IsClustered = (System.Boolean) vGroup[1];
        }

        // ** *********************************** **/
        // ** ***** GET SET Method ************** **/
        // ** *********************************** **/
        protected internal virtual string DefaultAsCurrentTime
        {
            // Write-only, like the other DefaultAs setters: the type code marks the default as
            // this special register, and the text is kept as read from the catalog.
            set
            {
                this.default_type = SQLTypes.CURRENTTIME;
                this.default_value = value;
            }
        }

        protected internal virtual string DefaultAsCurrentTimeZone
        {
            set
            {
                this.default_type = SQLTypes.CURRENTTIMEZONE;
                this.default_value = value;
            }
        }

        protected internal virtual string DefaultAsCurrentPath
        {
            set
            {
                this.default_type = SQLTypes.CURRENTPATH;
                this.default_value = value;
            }
        }

        protected internal virtual string DefaultAsCurrentSchema
        {
            set
            {
                // This writes the CURRENTSCHEMA default type, so a column read back is told
                // apart from one set through DefaultAsCurrentPath.
                this.default_type = SQLTypes.CURRENTSCHEMA;
                this.default_value = value;
            }
        }

        protected internal virtual int IsForBitData
        {
            set
            {
                // Takes the catalog's integer flag. 1 turns the flag on, while 0 or any other
                // value leaves it as it was, so a column once marked stays marked.
                if (value == 1)
                    this.isForBitData = true;
            }
        }

        protected internal virtual int PCTFree
        {
            get
            {
                return this.pctFree;
            }

            set
            {
                this.pctFree = value;
            }
        }

        protected internal virtual bool IsClustered
        {
            get
            {
                return this.isClustered;
            }

            set
            {
                this.isClustered = value;
            }
        }

        protected internal virtual string UserDefinedTypeName
        {
            get
            {
                return this.userDefinedTypeName;
            }

            set
            {
                this.userDefinedTypeName = value;
            }
        }
    }
}
