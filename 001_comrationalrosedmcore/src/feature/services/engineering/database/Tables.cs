/*
 * Abstract base for tables and views. It keeps an ordered column list, two name-keyed constraint
 * tables (ordinary and index), a trigger table and a table space name. Every constructor creates
 * vColumnList, but none creates constraintList or indexConstraintList. A subclass constructor, or
 * assignConstraintList and assignIndexConstraintList, must supply them before any constraint
 * member runs. Subclasses also choose which table backs the abstract map members at the end.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.feature.services.engineering.database.datatype;
using com.rational.rose.dm.core.feature.services.engineering.database.util;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    abstract public class Tables : ITableMap, IDataType
    {
        protected internal string schema_name;
        protected internal string name;
        protected internal string comments;
        protected internal int type;
        protected internal string tableName;
        protected internal ArrayList vColumnList = null;
        protected internal int numberOfColumn;
        protected internal Hashtable constraintList = null;
        protected internal Hashtable indexConstraintList = null;
        /// <summary>
        /// Becomes true only through assignTriggerList with a non-empty table.
        /// </summary>
        protected internal bool hasTrigger = false;
        protected internal Hashtable theTriggerList = null;
        protected internal string table_space = null;
        abstract public bool Empty
        {
            get;
        }
        public Tables() : base()
        {
            // Always true at this point, since the field initializer is null; the list therefore
            // starts empty with capacity 10.
            if (vColumnList == null)
                vColumnList = new ArrayList(10);
            numberOfColumn = 0;
        }
        /// <summary>
        /// Sets tableName; the name field is left null.
        /// </summary>
        public Tables(string tblName):base()
        {
            if (vColumnList == null)
                vColumnList = new ArrayList(10);
            tableName = tblName;
            numberOfColumn = 0;
        }
        /// <summary>
        /// Also records schemaName; the other overloads leave schema_name null.
        /// </summary>
        public Tables(string tblName, string schemaName): base()
        {
            if (vColumnList == null)
                vColumnList = new ArrayList(10);
            tableName = tblName;
            schema_name = schemaName;
            numberOfColumn = 0;
        }
        public virtual bool EmptyConstraintsList
        {
            get
            {
                // Counts ordinary constraints only; index constraints are checked by
                // EmptyIndexConstraintsList.
                return constraintList.Count == 0;
            }
        }
        protected internal virtual Hashtable TriggerList
        {
            get
            {
                // With no trigger table set, a new empty one is returned on each call, so entries
                // added to it are not kept.
                if (theTriggerList != null)
                    return theTriggerList;
                else
                    return new Hashtable();
            }
        }
        /// <summary>
        /// Holds a table space name only; DB261Table keeps its DB2TableSpace object in a separate
        /// field.
        /// </summary>
        protected internal virtual string TableSpaceName
        {
            get
            {
                return table_space;
            }
            
            set
            {
                table_space = value;
                return;
            }
        }
        public virtual BaseConstraint getConstraints(string constraintsName)
        {
            // Hashtable returns null for a missing name; a null name throws ArgumentNullException.
            return (BaseConstraint) constraintList[constraintsName];
        }

        public virtual BaseConstraint putConstraints(string constraintsName, BaseConstraint constraintsToInsert)
        {
            return (BaseConstraint) SupportClass.PutElement(constraintList, constraintsName, constraintsToInsert);
        }

        public virtual BaseConstraint removeConstraints(string constraintsName)
        {
            return (BaseConstraint) SupportClass.HashtableRemove(constraintList, constraintsName);
        }

        public virtual int sizeConstraintsList()
        {
            return constraintList.Count;
        }

        public virtual void clearConstraintsList()
        {
            constraintList.Clear();
        }

        public virtual System.Collections.IEnumerator elementsConstraintsList()
        {
            // The enumerator is over the live table; changing constraints while enumerating makes
            // MoveNext throw InvalidOperationException.
            return  constraintList.Values.GetEnumerator();
        }

        public virtual bool containsKeyConstraintsList(object key)
        {
            // A non-string key throws InvalidCastException before the lookup.
            return constraintList.ContainsKey((string) key);
        }

        public virtual bool containsConstraintsList(object value_Renamed)
        {
            // Tests the stored constraint values, not the keys.
            return constraintList.ContainsValue(value_Renamed);
        }

        public virtual System.Collections.IEnumerator keysConstraintsList()
        {
             return constraintList.Keys.GetEnumerator();
        }

        public virtual BaseConstraint getIndexConstraints(string constraintsName)
        {
            return (BaseConstraint) indexConstraintList[constraintsName];
        }

        public virtual BaseConstraint putIndexConstraints(string constraintsName, BaseConstraint constraintsToInsert)
        {
            // Index constraints live in their own table, so the same name may appear here and in
            // constraintList.
            return (BaseConstraint) SupportClass.PutElement(indexConstraintList, constraintsName, constraintsToInsert);
        }

        public virtual BaseConstraint removeIndexConstraints(string constraintsName)
        {
            return (BaseConstraint) SupportClass.HashtableRemove(indexConstraintList, constraintsName);
        }

        public virtual int sizeIndexConstraintsList()
        {
            return indexConstraintList.Count;
        }

        public virtual void clearIndexConstraintsList()
        {
            indexConstraintList.Clear();
        }

        public virtual System.Collections.IEnumerator elementsIndexConstraintsList()
        {
            return  indexConstraintList.Values.GetEnumerator();
        }

        public virtual bool containsKeyIndexConstraintsList(object key)
        {
            return indexConstraintList.ContainsKey((string) key);
        }

        public virtual bool containsIndexConstraintsList(object value_Renamed)
        {
            // Tests the stored index constraint values, not the keys.
            return indexConstraintList.ContainsValue(value_Renamed);
        }

        public virtual System.Collections.IEnumerator keysIndexConstraintsList()
        {
             return indexConstraintList.Keys.GetEnumerator();
        }

        public virtual void assignConstraintList(System.Collections.Hashtable newList)
        {
            // A null argument is ignored and the current table is kept. Otherwise the caller's
            // table is used directly, not copied, so later changes by either side are shared.
            if (newList != null)
                constraintList = newList;
        }

        public virtual bool EmptyIndexConstraintsList
        {
            get
            {
                // Throws NullReferenceException if indexConstraintList was never supplied.
                return indexConstraintList.Count == 0;
            }
        }

        public virtual void assignIndexConstraintList(System.Collections.Hashtable newList)
        {
            if (newList != null)
                indexConstraintList = newList;
        }

        protected internal virtual void  assignTriggerList(System.Collections.Hashtable newList)
        {
            if (newList != null)
            {
                theTriggerList = newList;
                // An empty table leaves hasTrigger as it was; it is never set back to false here.
                if (newList.Count > 0)
                    hasTrigger = true;
            }
        }
        /// <summary>
        /// DB261Table and DB261View both implement these over constraintList.
        /// </summary>
        public abstract System.Collections.IEnumerator elements();
        public abstract bool contains(object value_Renamed);
        public abstract bool containsKey(object key);
        public abstract System.Collections.IEnumerator keys();
        public abstract int size();
        public abstract void clear();
    }
}
