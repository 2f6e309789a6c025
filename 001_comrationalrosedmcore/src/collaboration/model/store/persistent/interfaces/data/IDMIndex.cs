/*
 * Declares an index on a table: an IDMItem that reaches its IDMTable and holds an ordered key
 * list, exposed both as names and as unique identities. Keys are added by identity or by name, and
 * each form has an overload that takes a position. Keys are removed by name or cleared all at
 * once. The remaining members read and write storage settings such as clustering, uniqueness,
 * tablespace, fill factor, free page, buffer pool and piece size, mostly as getter and setter
 * pairs whose setters return bool.
 */
using System;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for IDMIndex.
	/// </summary>
	public interface IDMIndex : IDMItem
	{
        IDMTable Table
        {
            get ;
        }

        bool Index
        {
            get ;
        }

        IUniqueIdentity[] KeyListUniqueIdentities
        {
            get ; 
        }
        
        string[] KeyList
        {
            get ; 
        }
        
        string UsingBlock
        {
            get ; 
            set ;
        }
        
        bool isClustered () ;
        
        bool setClustered (bool flag) ;

        /// <summary>
        /// The tablespace is held here as a string, whereas IDMTable refers to its tablespace by
        /// unique identity.
        /// </summary>
        string getTableSpace () ;
        
        bool setTableSpace (string TableSpace) ;

        /// <summary>
        /// Fill factor, free page and piece size are ints; the other storage settings below are
        /// passed as strings.
        /// </summary>
        int getFillFactor () ;

        bool setFillFactor (int fillFactor) ;
        
        bool addKey (IUniqueIdentity uniqueIdentity) ;
        
        bool addKey (IUniqueIdentity uniqueIdentity, int pos) ;
        
        bool addKey (string newKey) ;
        
        bool addKey (string newKey, int pos) ;

        /// <summary>
        /// Removal takes only a name; no overload takes a unique identity.
        /// </summary>
        bool removeKey (string remKey) ;
        
        void clearKeyList () ;
        
        bool isUnique () ;
        
        bool setUnique (bool flag) ;

        int getFreePage () ;

        bool setFreePage (int num);

        string getGBPCache ();

        bool setGBPCache (string type);

        string getBufferPool ();

        bool setBufferPool (string name);

        string getClose ();

        bool setClose (string type);

        string getDefer ();

        bool setDefer (string type);

        string getCopy ();

        bool setCopy (string type);
        
        int getPieceSize () ;
        
        bool setPieceSize (int num);

        string getPieceSizeType ();

        bool setPieceSizeType (string type);

        string getClusterBlock ();

        bool setClusterBlock (string str);

    }
}
