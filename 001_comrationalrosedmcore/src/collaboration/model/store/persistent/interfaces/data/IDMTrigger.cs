/*
 * Declares a trigger: an IDMItem backed by an IUMLOperation that reaches an IDMTable and an
 * IDMView. It holds a body, a reference part, old and new table and row reference names, and a
 * WHEN clause. Its type, the insert, update and delete event flags and a row flag are getter and
 * setter pairs. An ordered key list, readable as names or as unique identities, is managed with
 * the same add, remove and clear overloads as IDMIndex.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for DMTrigger.
	/// </summary>
	public interface IDMTrigger : IDMItem
	{
        IUMLOperation IUMLOperation
        {
            get ;
        }

        /// <summary>
        /// Both Table and View are declared, matching the trigger lists that IDMTable and IDMView
        /// each expose.
        /// </summary>
        IDMTable Table
        {
            get ;
        }

        IDMView View
        {
            get ;
        }

        bool Trigger
        {
            get ;
        }

        string TriggerBody
        {
            get ;
            set ;
        }

        string TriggerReferencePart
        {
            get ;
            set ;
        }

        string RefOldTable
        {
            get ;
            set ;
        }

        string RefNewTable
        {
            get ;
            set ;
        }

        string RefOldRow
        {
            get;
            set ;
        }

        string RefNewRow
        {
            get ;
            set ;
        }

        string WhenClause
        {
            get ;
            set ;
        }

        string[] KeyList
        {
            get ;
        }

        IUniqueIdentity[] KeyListUniqueIdentities
        {
            get ;
        }

        void setBaseTagValues () ;

        string getType () ;

        bool setType (string type) ;

        bool isInsertEvent () ;

        bool setInsertEvent (bool flag);

        bool isUpdateEvent () ;

        bool setUpdateEvent (bool flag);

        bool isDeleteEvent () ;

        bool setDeleteEvent (bool flag);

        bool IsRow () ;

        bool setIsRow (bool flag);

        bool addKey (IUniqueIdentity uniqueIdentity) ;
        
        bool addKey (IUniqueIdentity uniqueIdentity, int pos) ;

        bool addKey (string newKey);
        
        bool addKey (string newKey, int pos);

        bool removeKey (string remKey);

        void clearKeyList();
	}
}
