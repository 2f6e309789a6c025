// Stand-in for the ADODB COM interop assembly: Command, Parameter and Parameters. A command runs its
// text on its active connection; the parameter values take the places of the "?" markers in order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ADODB
{
    public class _Command
    {
        private readonly Parameters parameters = new Parameters();

        public virtual Connection ActiveConnection { get; set; }

        public virtual string CommandText { get; set; }

        /// <summary>
        /// Execute never reads CommandType, Prepared or its Options argument, so the command always
        /// runs as SQL text. Real ADODB runs the text as a procedure name for adCmdStoredProc.
        /// </summary>
        public virtual CommandTypeEnum CommandType { get; set; } = CommandTypeEnum.adCmdText;

        public virtual bool Prepared { get; set; }

        public virtual string Name { get; set; }

        public virtual Parameters Parameters
        {
            get { return parameters; }
        }

        public virtual Recordset Execute()
        {
            object recordsAffected;
            object values = null;
            return Execute(out recordsAffected, ref values, (int)CommandTypeEnum.adCmdUnspecified);
        }

        /// <summary>Runs the command; the values come from Parameters, or from the array given.</summary>
        public virtual Recordset Execute(out object RecordsAffected, ref object Parameters, int Options)
        {
            if (ActiveConnection == null)
                throw new COMException("The connection cannot be used to perform this operation. It is either closed or invalid in this context.");
            List<object> values = new List<object>();
            if (Parameters is object[] given)
            {
                foreach (object value in given)
                    values.Add(value is Parameter parameter ? parameter.Value : value);
            }
            else
            {
                foreach (Parameter parameter in parameters)
                    values.Add(parameter.Value);
            }
            return ActiveConnection.execute(markParameters(CommandText, values.Count), values, out RecordsAffected);
        }

        /// <summary>Turns the first count "?" markers outside quoted text into @p0, @p1, ...</summary>
        private static string markParameters(string commandText, int count)
        {
            StringBuilder text = new StringBuilder();
            char quote = '\0';
            int next = 0;
            foreach (char c in commandText ?? "")
            {
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == '?' && next < count)
                {
                    text.Append("@p").Append(next++);
                    continue;
                }
                text.Append(c);
            }
            return text.ToString();
        }
    }

    public class Command : _Command
    {
    }

    public class CommandClass : Command
    {
    }

    public class _Parameter
    {
        public virtual int Attributes { get; set; }

        public virtual string Name { get; set; }

        /// <summary>
        /// Direction is stored but never read, so output parameters get no value back from Execute,
        /// unlike ADODB, which fills them in.
        /// </summary>
        public virtual ParameterDirectionEnum Direction { get; set; } = ParameterDirectionEnum.adParamInput;

        public virtual DataTypeEnum Type { get; set; }

        public virtual int Size { get; set; }

        public virtual object Value { get; set; }
    }

    public class Parameter : _Parameter
    {
    }

    public class ParameterClass : Parameter
    {
    }

    public class Parameters : IEnumerable
    {
        private readonly List<Parameter> list = new List<Parameter>();

        public virtual int Count
        {
            get { return list.Count; }
        }

        public virtual Parameter this[object Index]
        {
            get { return list[indexOf(Index)]; }
        }

        public virtual void Append(object Object)
        {
            list.Add((Parameter)Object);
        }

        public virtual void Delete(object Index)
        {
            list.RemoveAt(indexOf(Index));
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        private int indexOf(object index)
        {
            if (index is string name)
            {
                int found = list.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                if (found >= 0)
                    return found;
            }
            else if (index != null)
            {
                int ordinal = Convert.ToInt32(index);
                if (ordinal >= 0 && ordinal < list.Count)
                    return ordinal;
            }
            throw new COMException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
        }
    }
}
