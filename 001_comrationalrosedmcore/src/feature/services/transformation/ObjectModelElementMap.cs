/*
 * Builds a flat lookup from unique id to a bare element that records only the element's kind, for
 * every class, attribute and association in an object model package. Unlike the class map, it
 * takes every class whether it is persistent or not and keeps no names or types. Attribute entries
 * are given their parent class's uid. Lookups then go through findElement, containsKey and the key
 * and value enumerators.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
    using System;
    using System.Collections;
    using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;

    public class ObjectModelElementMap : IObjectModelElementMap
    {
        private System.Collections.Hashtable m_map;


        internal ObjectModelElementMap()
        {
            m_map = new System.Collections.Hashtable();
        }

        /// <summary>
        /// All entries share one table, so the key space is the union of class, attribute and
        /// association uids. An association reached from two classes ends up under one key.
        /// </summary>
        internal ObjectModelElementMap(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage objectModelPackage)
        {
            m_map = new System.Collections.Hashtable();

            System.String uniqueId;
            System.String uid;
            com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMClass[] classes = objectModelPackage.Classes;
            IObjectModelElement element = null;
            for (int i = 0; i < classes.Length; i++)
            {
                com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMClass aClass = classes[i];
                uniqueId = aClass.UniqueId;
                element = new ObjectModelElement(com.rational.rose.dm.core.feature.services.transformation.ObjectModelElementType.CLASS, "");
                addElement(uniqueId, element);
                foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAttribute attribute in aClass.Attributes)
                {
                    com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMClass parentClass = attribute.ParentClass;
                    uniqueId = attribute.UniqueId;
                    uid = parentClass.UniqueId;
                    // The attribute's parent class uid is passed as the second argument, while
                    // classes and associations get "" there.
                    element = new ObjectModelElement(com.rational.rose.dm.core.feature.services.transformation.ObjectModelElementType.ATTRIBUTE, uid);
                    addElement(uniqueId, element);
                }
                foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAssociation association in aClass.Associations)
                {
                    uniqueId = association.UniqueId;
                    element = new ObjectModelElement(com.rational.rose.dm.core.feature.services.transformation.ObjectModelElementType.ASSOCIATION, "");
                    addElement(uniqueId, element);
                }
            }
        }

        virtual public void addElement(System.String uniqueId, IObjectModelElement element)
        {
            SupportClass.PutElement(m_map, uniqueId, element);
        }

        /// <summary>
        /// A missing id gives null, because Hashtable returns null for an absent key.
        /// </summary>
        virtual public IObjectModelElement findElement(System.String uniqueId)
        {
            IObjectModelElement element = (IObjectModelElement)m_map[uniqueId];
            return element;
        }

        virtual public bool containsKey(System.Object key)
        {
            return m_map.ContainsKey(key);
        }

        virtual public System.Collections.IEnumerator elements()
        {
            return m_map.Values.GetEnumerator();
        }

        virtual public System.Collections.IEnumerator keys()
        {
            return m_map.Keys.GetEnumerator();
        }
    }
}
