/*
 * Keeps schema objects by name in the inherited hashtable, through SupportClass.PutElement, for
 * SchemaNameEnumerable to copy.
 */
namespace com.rational.rose.dm.core.feature.services.engineering
{
	
	using System;
	using AbstractHashMap = com.rational.rose.dm.util.collections.AbstractHashMap;
	
	public class SchemaNameHashMap:AbstractHashMap
	{
		public virtual void  put(System.String name, System.Object object_Renamed)
		{
			SupportClass.PutElement(hashtable, name, object_Renamed);
		}
	}
}
