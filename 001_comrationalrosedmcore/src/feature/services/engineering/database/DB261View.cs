/*
 * Holds a DB2 view's SQL text and flags, its constraints keyed by name in the inherited
 * constraintList, and the tables it depends on, keyed by table name in dependentTableList. The
 * map-style members that Tables leaves abstract, plus get_Renamed, put and remove, all act on
 * constraintList. The members ending in DependentTableList act on dependentTableList. The
 * constructor creates only dependentTableList. Until assignConstraintList supplies a table,
 * constraintList stays null, and Empty, size and the other constraint members throw
 * NullReferenceException.
 */
using System;
using System.Collections;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    public class DB261View : Tables
    {
        private bool check_option;
        private bool is_updateable;
        private string sql_statement;
        protected internal Hashtable dependentTableList;
        public virtual bool EmptyDependentTableList
        {
            get
            {
                // Counts dependent tables only; Empty below looks at constraints.
                return dependentTableList.Count == 0;
            }
        }
        public override bool Empty
        {
            get
            {
                return constraintList.Count == 0;
            }
        }
        public DB261View(string name) : base(name)
        {
            // Tables(string) does not create this table, so it is made here before any
            // dependent-table call.
            if (dependentTableList == null)
                dependentTableList = new Hashtable();
        }
        protected internal virtual bool CheckOption
        {
            set
            {
                check_option = value;
                return ;
            }
            
        }

        protected internal virtual bool Updateable
        {
            set
            {
                is_updateable = value;
                return ;
            }
            
        }

        protected internal virtual string SQLStatement
        {
            get
            {
                return sql_statement;
            }
            
            set
            {
                sql_statement = value;
                return ;
            }
            
        }

        protected internal virtual System.Object DependentTables
        {
            get
            {
                // Hands out the live Hashtable, not a copy, so changes made through it show up in
                // this view.
                return dependentTableList;
            }
            
        }

        public virtual DB261Table getDependentTable(string tableName)
        {
            // Returns null for a name not stored; a stored value that is not a DB261Table throws
            // InvalidCastException.
            return (DB261Table) dependentTableList[tableName];
        }

        public virtual void  putDependentTable(string tableName, DB261Table tableToInsert)
        {
            SupportClass.PutElement(dependentTableList, tableName, tableToInsert);
        }

        public virtual void  removeDependentTable(string tableName)
                {
            SupportClass.HashtableRemove(dependentTableList, tableName);
                }

        public virtual int sizeDependentTableList()
        {
            return dependentTableList.Count;
        }

        public virtual void  clearDependentTableList()
        {
            dependentTableList.Clear();
        }

        public virtual System.Collections.IEnumerator elementsDependentTableList()
        {
            // The enumerator runs over the live table, so adding or removing a dependent table
            // while enumerating makes the next MoveNext throw InvalidOperationException.
            return  dependentTableList.Values.GetEnumerator();
        }

        public virtual bool containsKeyDependentTableList(object key)
        {
            // A non-string key throws InvalidCastException; a null key makes Hashtable.ContainsKey
            // throw ArgumentNullException.
            return dependentTableList.ContainsKey((string) key);
        }

        public virtual bool containsDependentTableList(object value_Renamed)
        {
            // Matches against the stored table objects, not the keys.
            return dependentTableList.ContainsValue(value_Renamed);
        }

        public virtual System.Collections.IEnumerator keysDependentTableList()
        {
             return dependentTableList.Keys.GetEnumerator();
        }

        public virtual DB261Constraint get_Renamed(string constraintName)
        {
            // Same lookup as Tables.getConstraints, but cast to DB261Constraint; null when the
            // name is absent.
            return (DB261Constraint) constraintList[constraintName];
        }

        public virtual void  put(string constraintName, DB261Constraint constraintToInsert)
        {
            SupportClass.PutElement(constraintList, constraintName, constraintToInsert);
        }

        public virtual void  remove(string constraintName)
        {
            SupportClass.HashtableRemove(constraintList, constraintName);
        }

        public override int size()
        {
            return constraintList.Count;
        }

        public override void  clear()
        {
            // Empties constraintList only; dependent tables are kept and need
            // clearDependentTableList.
            constraintList.Clear();
        }

        public override System.Collections.IEnumerator elements()
        {
            return constraintList.Values.GetEnumerator();
        }

        public override bool containsKey(object key)
        {
            // Same key rules as containsKeyDependentTableList, applied to constraintList.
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
    }
}
