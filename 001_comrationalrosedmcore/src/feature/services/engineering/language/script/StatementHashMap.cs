using System;
using AbstractHashMap = com.rational.rose.dm.util.collections.AbstractHashMap;
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	/// <summary> This class as a structure to store the DDL statements that are
	/// generated.  Each statement is a string that is associated with
	/// the unique identifier of a data model object.
	/// 
	/// 
	/// </summary>
	public class StatementHashMap : AbstractHashMap
	{
		/// <summary>
		/// Keys are data model unique identities. Callers check containsKey before get_Renamed and
		/// cast the value to TableStatement.
		/// </summary>
		public virtual void  put(System.String uid, System.Object statements)
		{
			SupportClass.PutElement(hashtable, uid, statements);
		}
        public virtual System.Object get_Renamed(System.String uid)
        {
            return hashtable[uid];
        }
    }
}
