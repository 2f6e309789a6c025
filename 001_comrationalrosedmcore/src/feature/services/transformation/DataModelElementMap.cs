using System;
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.transformation
{

    /// <summary> This class implements the {@link IDataModelElementMap} interface.  It is a class to store
    /// elements to be transformed in the transformation and synchronization.
    /// </summary>
    public class DataModelElementMap : IDataModelElementMap
    {
        private System.Collections.Hashtable m_map = null;

        /// <summary> Constructor. </summary>
        internal DataModelElementMap()
        {
            m_map = new System.Collections.Hashtable();
        }
        public virtual void addElement(System.String uniqueId, IDataModelElement element)
        {
            // Keyed by unique id; what happens when an id is added twice depends on
            // SupportClass.PutElement.
            SupportClass.PutElement(m_map, uniqueId, element);
        }
        public virtual IDataModelElement findElement(System.String uniqueId)
        {
            // Returns null when the id is not present, since Hashtable indexing does not throw on
            // a missing key.
            return (IDataModelElement)m_map[uniqueId];
        }
        public virtual bool containsKey(System.Object key)
        {
            return m_map.ContainsKey(key);
        }

        public virtual System.Collections.IEnumerator elements()
        {
            // Hashtable order is unspecified, so callers must not rely on the order of elements or
            // keys.
            return m_map.Values.GetEnumerator();
        }
        public virtual System.Collections.IEnumerator keys()
        {
            return m_map.Keys.GetEnumerator();
        }
    }
}
