namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
    using System; using System.Collections.Specialized;
    
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    
    /// <summary>
    /// Package interaction adapter over an ObjectModelPackage object.
    /// </summary>
    public class ObjectModelPackageInteractionAdapter : IOMPackageInteraction
    {
        //--------Private variables
        IObjectModelPackage m_objectModelPackage = null;
        
        //--------Constructor - Used primarily by the AdvisorAdapater
        /// <summary>
        /// Constructs an OMPackageInteractionAdapter over the specified 
        /// ObjectModelPackage object.
        /// </summary>
        /// <param name="objectModelPackage">database object</param>
        public ObjectModelPackageInteractionAdapter(IObjectModelPackage objectModelPackage)
        {
            // The package may be null; getName and the Name getter then return an empty string,
            // but setName and the Name setter throw.
            m_objectModelPackage = objectModelPackage;
        }
        
        ////Method from interface IOMPackageInteraction
        /// <summary>
        /// Always returns false; the interaction is never aborted.
        /// </summary>
        /// <returns>false</returns>
        public virtual bool abort()
        {
            return false;
        }
        
        /// <summary>
        /// Nothing is committed for an ObjectModelPackage.
        /// </summary>
        /// <returns>false</returns>
        public virtual bool commit()
        {
            return false;
        }//end of commit
        
        /// <summary>
        /// returns the value of ShortenNameEngine
        /// </summary>
        public virtual bool ShortenNameEngine
        {
            get
            {
                // Always true, while ShortenName is always empty, so callers enabling shortening
                // get no shortened name from this adapter.
                return true;
            }           
        }
        
        //Method from the IOMPackageInteraction interface that we inherit
        /// <summary>
        /// Returns the name from the ObjectModelPackage  object.
        /// </summary>
        /// <returns>name of the ObjectModelPackage  object.</returns>
        public virtual System.String getName()
        {
            // A null package yields an empty name rather than an exception, matching the Name
            // getter.
            if (m_objectModelPackage == null)
                return "";
            
            return m_objectModelPackage.Name; 
        }

        //Method from the IOMPackageInteraction interface that we inherit
        /// <summary>
        /// Sets a name to the ObjectModelPackage  object.
        /// </summary>
        /// <param name="name">Name that we want to set</param>
        public virtual void setName(System.String name)
        {
            // No null check here, unlike getName, so setting a name without a wrapped package
            // throws NullReferenceException.
            m_objectModelPackage.Name = name;
        }

        /// <summary>
        /// Sets the name of a ObjectModelPackage
        /// </summary>
        public virtual System.String Name
        {
            // Same null rule as getName: a missing package reads as an empty name.
            get{ return (m_objectModelPackage == null) ? "" : m_objectModelPackage.Name; } 
            set { m_objectModelPackage.Name = value; }
        }//end of Name

        //Method from the IOMPackageInteraction interface that we inherit
        /// <summary>
        /// ObjectModelPackage has no name length limit, so we just return 0
        /// </summary>
        /// <returns>0</returns>        
        public virtual int queryMaxNameLength()
        {
            // Zero means no limit here; callers must not treat it as a maximum length of zero.
            return 0;
        }
        
        /// <summary>
        /// The package holds no comment: reads are always empty and writes are discarded.
        /// </summary>
        public virtual System.String Comment
        {
            get
            {
                return "";
            }
            
            set
            {
            }
        }
        
        //Method from the IOMPackageInteraction interface that we inherit
        /// <summary>
        /// ObjectModelPackage doesn't have any comments so we just return 0
        /// </summary>
        /// <returns>0</returns>        
        public virtual int queryMaxCommentLength()
        {
            // Zero pairs with the empty Comment, since nothing is stored.
            return 0;
        }
        
        /// <summary>
        /// No shortened name is kept; assignments are ignored and reads always return an empty
        /// string.
        /// </summary>
        public virtual System.String ShortenName
        {
            get
            {
                return "";
            }

            set
            {
            }
        }
    
        //Method from the IOMPackageInteraction interface that we inherit
        /// <summary>
        /// Always returns true for ObjectModelPackage because we have no 
        /// notion of "validity" associated with this entity.
        /// </summary>
        /// <returns>true</returns>
        public virtual bool queryNameLengthValid()
        {
            // Valid regardless of name, consistent with queryMaxNameLength reporting no limit.
            return true;
        }
    }//end of ObjectModelPackageInteractionAdapter
}
