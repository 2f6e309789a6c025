/*
 * Declares a tablespace: an IDMItem backed by an IUMLComponent that belongs to an IDMDatabase and
 * is also linked by a string database id. It keeps a list of container names that can be cleared,
 * added to and removed from by name. Many storage settings are kept, some as properties, such as
 * free page, percent free, segment size, part count and maximum rows, and others as getter and
 * setter pairs. Its read-only Controlled, Loaded, Locked and Modifiable flags have the same names
 * as those on IDMPackage.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml ;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	/// <summary>
	/// Summary description for IDMTableSpace.
	/// </summary>
	public interface IDMTableSpace : IDMItem
	{
        IUMLComponent IUMLComponent
        {
            get;
        }

        /// <summary>
        /// Unlike IDMTable, IDMView and IDMStoredProcedurePackage, whose Database is write-only,
        /// this Database can also be read.
        /// </summary>
        IDMDatabase Database
        {
            get;
            set;
        }

        string[] ContainerList
        {
            get;
        }

        bool TableSpace
        {
            get;
        }

        string UsingBlock
        {
            get;
            set;
        }

        int FreePage
        {
            get;
            set;
        }

        int PctFree
        {
            get;
            set ;
        }
        
        bool MemberCluster
        {
            get ;
            set ;
        }

        int DSSize
        {
            get ;
            set ;
        }

        int NumParts
        {
            get ;
            set ;
        }

        string PartitionList
        {
            get ;
            set ;
        }

        bool PartsMemberCluster
        {
            get ;
            set ;
        }

        int SegSize
        {
            get ;
            set ;
        }

        int MaxRows
        {
            get;
            set;
        }

        bool Controlled
        {
            get ;
        }

        bool Loaded
        {
            get ;
        }

        bool Locked
        {
            get ;
        } 
        
        bool Modifiable
        {
            get ;
        }
        
        void clearContainerList () ;
        
        bool addContainer (string newContainer) ;
        
        bool removeContainer (string remContainer) ;

        void setBaseTagValues () ;
 
        string getTableSpaceType () ;
        
        bool setTableSpaceType (string tableSpaceType) ;

        bool isDefault () ;
        
        bool setDefault (bool flag) ;

        /// <summary>
        /// The setters from setDefine to setLockPart return void; setBufferPool and the setters
        /// after it return bool, as do setTableSpaceType and setDefault above.
        /// </summary>
        void setDefine (string define) ;

        string getDefine () ;

        void setLog (string log) ;

        string getLog () ;

        void setGbpCache (string gbpCache) ;

        string getGbpCache () ;

        void setTrackMod (string trackMod) ;

        string getTrackMod () ;

        void setLockSize (string lockSize) ;

        string getLockSize () ;

        void setLockMax (string lockMax) ;

        string getLockMax () ;

        void setClose (string close) ;
        
        string getClose () ;

        void setCompress (string compress) ;

        string getCompress () ;

        void setEncoding (string encoding) ;

        string getEncoding () ;

        void setLockPart (string LockPart) ;

        string getLockPart () ;
        
        string getBufferPool () ;

        bool setBufferPool (string bufferPool) ;

        /// <summary>
        /// Extent, prefetch and page sizes are ints, while most other settings in this group are
        /// strings.
        /// </summary>
        int getExtentSize () ;

        bool setExtentSize (int ententSize) ;

        int getPrefetchSize () ;

        bool setPrefetchSize (int prefetchSize) ;

        int getPageSize () ;

        bool setPageSize (int pageSize) ;
        
        string getManagedBy () ;

        bool setManagedBy (string managedBy) ;

        string getDatabaseId () ;

        bool setDatabaseId (string databaseId) ;
    }
}
