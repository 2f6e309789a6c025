/*
 * Adds DB2 table space settings (remarks, prefetch sizes, buffer pool name and a type code) to the
 * base TableSpace; all are plain stored values with no checks between them.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    public class DB2TableSpace : TableSpace
    {
        virtual public string[] Remarks
        {
            get
            {
                // Arrays are passed by reference in both directions, so a caller editing one
                // changes this object's state.
                return remarks;
            }
            set
            {
                remarks = value;
            }
        }
        virtual public int[] PrefetchSizes
        {
            get
            {
                return prefetchSizes;
            }
            set
            {
                prefetchSizes = value;
            }
        }
        virtual public string BufferPoolName
        {
            get
            {
                return bufferPoolName;
            }
            set
            {
                bufferPoolName = value;
            }
        }
        virtual public sbyte TableSpaceType
        {
            get
            {
                return tableSpaceType;
            }
            set
            {
                tableSpaceType = value;
            }
        }
        /// <summary>
        /// Null until set; nothing ties the lengths of remarks and prefetchSizes together.
        /// </summary>
        private int[] prefetchSizes = null;
        private string[] remarks = null;
        private string bufferPoolName = null;
        private sbyte tableSpaceType;
        private void InitBlock()
        {
            // Type code 0 is also the default value of an sbyte field.
            tableSpaceType = 0;
        }
        public DB2TableSpace(string name) : base(name)
        {
            InitBlock();
        }
    }
}
