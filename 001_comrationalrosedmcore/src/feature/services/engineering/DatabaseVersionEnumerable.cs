using System.Collections;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary> An enumerable that lazily enumerates database versions.
	/// 
	/// </summary>
	public class DatabaseVersionEnumerable:IDatabaseVersionEnumerable
	{
		private void  InitBlock()
		{
			versions = new ArrayList(10);
		}

        private ArrayList versions;
		
		/// <summary> Database version enumerable constructor.
		/// 
		/// </summary>
		public DatabaseVersionEnumerable(int[] dbVersions)
		{
			InitBlock();
			// A null array throws here, unlike the database name enumerable.
			for (int i = 0; i < dbVersions.Length; i++)
			{
				versions.Add(dbVersions[i]);
			}
		}
		
		/// <summary> Enumerate the database versions.
		/// 
		/// </summary>
		/// <seetype cref="IDatabaseVersionEnumerable.enumerate"/>
		public virtual void  enumerate(IDatabaseVersionConsumer versionConsumer)
		{
			IEnumerator e = versions.GetEnumerator();
			
			while (e.MoveNext())
			{
				// Each stored value is unboxed back to int before it is passed to the consumer.
				versionConsumer.consumeDatabaseVersion((int) e.Current);
			}
		}
	}
}
