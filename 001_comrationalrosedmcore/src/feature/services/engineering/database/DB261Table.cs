/*
 * Holds one DB2 table's constraints, keyed by constraint name, and its columns in the order they
 * were added, building on the Tables base. The map-style members that Tables leaves abstract
 * (size, elements, keys, containsKey, contains, clear) all work on constraintList here. So Empty
 * and size count constraints only, never columns. The constructor creates both constraint tables,
 * which the base constructor leaves null.
 */
using System;
using System.Collections;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    public class DB261Table : Tables
    {
        public override bool Empty
        {
            get
            {
                return constraintList.Count == 0;
            }
        }
        /// <summary>
        /// Separate from the base table_space name string; null until TableSpace is set.
        /// </summary>
        protected internal DB2TableSpace tableSpace = null;
        protected internal virtual DB2TableSpace TableSpace
        {
            get
            {
                return tableSpace;
            }
            
            set
            {
                tableSpace = value;
                return;
            }
        }
        public DB261Table(string tableName) : base(tableName)
        {
            // Tables(string) does not create these tables, so without this every constraint call
            // would throw NullReferenceException.
            if (constraintList == null)
                constraintList = new Hashtable();
            if (indexConstraintList == null)
                indexConstraintList = new Hashtable();
        }
        public virtual DB261Constraint getConstraint(string constraintName)
        {
            // Returns null for a name that is not stored.
            return (DB261Constraint) constraintList[constraintName];
        }

        public virtual void  putCostraint(string constraintName, DB261Constraint constraintToInsert)
        {
            SupportClass.PutElement(constraintList, constraintName, constraintToInsert);
        }

        public virtual void  removeConstraint(string constraintName)
        {
            SupportClass.HashtableRemove(constraintList, constraintName);
        }

        public override int size()
        {
            return constraintList.Count;
        }

        /// <summary>
        /// Same effect as clear(); vColumnList is left as it is.
        /// </summary>
        public virtual void  clearColumnList()
        {
            constraintList.Clear();
        }

        public override System.Collections.IEnumerator elements()
        {
            return constraintList.Values.GetEnumerator();
        }

        public override bool containsKey(object key)
        {
            // A non-string key throws InvalidCastException, and a null key makes
            // Hashtable.ContainsKey throw ArgumentNullException.
            return constraintList.ContainsKey((string) key);
        }

        public override bool contains(object value_Renamed)
        {
            return constraintList.ContainsValue(value_Renamed);
        }

        public override System.Collections.IEnumerator keys()
        {
             return constraintList.Keys.GetEnumerator();
        }

        public override void  clear()
        {
            constraintList.Clear();
        }

        protected internal virtual void  addColumn(DB261Column columnToAdd)
        {
            vColumnList.Add(columnToAdd);
        }

        protected internal virtual DB261Column getColumn(int position)
        {
            // Position is zero-based; an index outside the list throws
            // ArgumentOutOfRangeException.
            return (DB261Column) vColumnList[position];
        }
    }
}
