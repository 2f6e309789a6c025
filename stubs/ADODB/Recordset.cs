// Stand-in for the ADODB COM interop assembly: Recordset, Fields and Field. A recordset holds the
// whole result in memory (a client-side static cursor), so MoveFirst rewinds at any time and the
// recordset stays readable after its connection is gone. Errors are COMExceptions, as from ADO.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// In the ADODB interop assembly _Recordset and Recordset are interfaces and only
    /// RecordsetClass is a class; here all three are classes in one inheritance chain, with every
    /// member on _Recordset.
    /// </summary>
    public class _Recordset
    {
        private readonly List<string> names = new List<string>();
        private readonly List<object[]> rows = new List<object[]>();
        private int position;
        private int state = (int)ObjectStateEnum.adStateClosed;
        private readonly Fields fields;

        public _Recordset()
        {
            fields = new Fields(this);
        }

        /// <summary>Reads every row of the reader's current result; a statement without a result
        /// set gives a closed recordset.</summary>
        internal static Recordset FromReader(DbDataReader reader, object connection)
        {
            RecordsetClass recordset = new RecordsetClass();
            if (reader.FieldCount > 0)
            {
                for (int i = 0; i < reader.FieldCount; i++)
                    recordset.names.Add(reader.GetName(i));
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    recordset.rows.Add(row);
                }
                recordset.state = (int)ObjectStateEnum.adStateOpen;
                recordset.ActiveConnection = connection;
            }
            return recordset;
        }

        public virtual Fields Fields
        {
            get { checkOpen(); return fields; }
        }

        public virtual bool EOF
        {
            get { checkOpen(); return position >= rows.Count; }
        }

        public virtual bool BOF
        {
            get { checkOpen(); return position < 0 || rows.Count == 0; }
        }

        public virtual int RecordCount
        {
            get { checkOpen(); return rows.Count; }
        }

        public virtual int State
        {
            get { return state; }
        }

        public virtual object ActiveConnection { get; set; }

        public virtual void MoveFirst()
        {
            checkOpen();
            position = 0;
        }

        public virtual void MoveNext()
        {
            checkOpen();
            if (position >= rows.Count)
                throw new COMException("Either BOF or EOF is True, or the current record has been deleted. Requested operation requires a current record.");
            position++;
        }

        public virtual void Close()
        {
            checkOpen();
            state = (int)ObjectStateEnum.adStateClosed;
        }

        /// <summary>Writes the values into the current record of this client-side copy.</summary>
        public virtual void Update(object Fields, object Values)
        {
            // ADO's Update sends the change to the data source, or fails on a read-only recordset;
            // this one only overwrites the in-memory row, and nothing reaches the database.
            object[] fieldNames = Fields as object[] ?? new object[] { Fields };
            object[] fieldValues = Values as object[] ?? new object[] { Values };
            for (int i = 0; i < fieldNames.Length; i++)
                currentRow()[ordinalOf(fieldNames[i])] = fieldValues[i] ?? DBNull.Value;
        }

        internal int FieldCount
        {
            get { return names.Count; }
        }

        internal string nameAt(int ordinal)
        {
            return names[ordinal];
        }

        internal object[] currentRow()
        {
            checkOpen();
            if (position < 0 || position >= rows.Count)
                throw new COMException("Either BOF or EOF is True, or the current record has been deleted. Requested operation requires a current record.");
            return rows[position];
        }

        /// <summary>Finds a field by ordinal or by name, the name without regard to case.</summary>
        internal int ordinalOf(object index)
        {
            if (index is string name)
            {
                for (int i = 0; i < names.Count; i++)
                    if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                        return i;
            }
            else if (index != null && !(index is bool))
            {
                try
                {
                    int ordinal = Convert.ToInt32(index);
                    if (ordinal >= 0 && ordinal < names.Count)
                        return ordinal;
                }
                catch (InvalidCastException)
                {
                }
            }
            throw new COMException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
        }

        private void checkOpen()
        {
            if (state != (int)ObjectStateEnum.adStateOpen)
                throw new COMException("Operation is not allowed when the object is closed.");
        }
    }

    public class Recordset : _Recordset
    {
    }

    public class RecordsetClass : Recordset
    {
    }

    public class Fields : IEnumerable
    {
        private readonly _Recordset recordset;

        internal Fields(_Recordset recordset)
        {
            this.recordset = recordset;
        }

        public virtual Field this[object Index]
        {
            get { return new Field(recordset, recordset.ordinalOf(Index)); }
        }

        public virtual int Count
        {
            get { return recordset.FieldCount; }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < recordset.FieldCount; i++)
                yield return new Field(recordset, i);
        }
    }

    public class Field
    {
        private readonly _Recordset recordset;
        private readonly int ordinal;

        internal Field(_Recordset recordset, int ordinal)
        {
            this.recordset = recordset;
            this.ordinal = ordinal;
        }

        public virtual string Name
        {
            get { return recordset.nameAt(ordinal); }
        }

        /// <summary>The value of the current record; NULL is DBNull.Value.</summary>
        public virtual object Value
        {
            get { return recordset.currentRow()[ordinal]; }
            // Assigning writes straight into the stored row and takes effect at once, whereas ADO
            // puts the record into edit mode and holds the change until Update, or until a move
            // commits it.
            set { recordset.currentRow()[ordinal] = value ?? DBNull.Value; }
        }

        /// <summary>The length of the value in the current record: 0 for NULL (and for an empty
        /// string), characters for text, bytes for binary data, the storage size otherwise.</summary>
        public virtual int ActualSize
        {
            get
            {
                object value = Value;
                if (value == null || value is DBNull)
                    return 0;
                if (value is string text)
                    return text.Length;
                if (value is byte[] bytes)
                    return bytes.Length;
                if (value is bool || value is short)
                    return 2;
                if (value is int || value is float)
                    return 4;
                if (value is decimal)
                    return 19;
                if (value is char)
                    return 1;
                return 8;
            }
        }
    }
}
