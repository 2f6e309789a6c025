using System;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	
	/// <summary> The data source hash map class.
	/// 
	/// </summary>
	public class DataSourceHashMap:com.rational.rose.dm.util.collections.AbstractHashMap
	{
        /// <summary>
        /// Entries are keyed by data source name; a later put with the same name may replace an
        /// earlier entry.
        /// </summary>
        public virtual void put(System.String name, System.Object object_Renamed)
        {
            SupportClass.PutElement(hashtable, name, object_Renamed);
        }
	}
}
