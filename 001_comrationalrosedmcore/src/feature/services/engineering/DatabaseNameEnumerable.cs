using System;
using System.Collections;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	
	/// <summary> An enumerable that lazily enumerates database names.
	/// 
	/// </summary>
	public class DatabaseNameEnumerable:IDatabaseNameEnumerable
	{
		private void  InitBlock()
		{
			// The list is created before the constructor copies any names into it.
			vDatabaseNames = new ArrayList(10);
		}

        private ArrayList vDatabaseNames;
		
		/// <summary> Database name enumerable constructor.
		/// 
		/// </summary>
		public DatabaseNameEnumerable(string[] databaseNames)
		{
			InitBlock();
			// A null array yields an empty enumeration.
			if (databaseNames != null)
			{
				for (int i = 0; i < databaseNames.Length; i++)
					vDatabaseNames.Add(databaseNames[i]);
			}
		}
		
		/// <summary> Enumerate the database names.
		/// 
		/// </summary>
		/// <seetype cref="IDatabaseNameEnumerable.enumerate"/>
		public virtual void  enumerate(IDatabaseNameConsumer databaseNameConsumer)
		{
			// Names are handed to the consumer in the order of the array given to the constructor.
			IEnumerator e = vDatabaseNames.GetEnumerator();
			
			while (e.MoveNext())
			{
				databaseNameConsumer.consumeDatabaseName((String) e.Current);
			}
		}
	}
}
