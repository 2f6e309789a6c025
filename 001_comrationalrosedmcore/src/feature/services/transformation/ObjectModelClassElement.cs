/*
 * Stores a class's attributes and associations in two hashtables keyed by each member's unique id,
 * plus a primary key flag. The map builder adds every attribute, setting the flag when one of them
 * is a primary key, and then adds associations. Later readers look members up by id or walk the
 * keys or values.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using System;
	using System.Collections;

	public class ObjectModelClassElement:ObjectModelElement, IObjectModelClassElement, IObjectModelElement
	{
		/// <summary>
		/// Write-only; the value is read back through hasPrimaryKey(), which generalization
		/// building checks after all of the class's attributes are added.
		/// </summary>
		virtual public bool HasPrimaryKey
		{
			set
			{
                m_hasPrimaryKey = value;
			}
			
		}
		private System.Collections.Hashtable m_attributes = null;
		private System.Collections.Hashtable m_associations = null;
		private bool m_hasPrimaryKey = false;
		
		internal ObjectModelClassElement(string name, string uniqueId, string parentUid):base(com.rational.rose.dm.core.feature.services.transformation.ObjectModelElementType.CLASS, name, uniqueId, parentUid)
		{
			m_attributes = new System.Collections.Hashtable();
			m_associations = new System.Collections.Hashtable();
		}
		
		virtual public void  addAttribute(string uniqueId, IObjectModelAttributeElement attribute)
		{
			SupportClass.PutElement(m_attributes, uniqueId, attribute);
		}
		
		/// <summary>
		/// A Hashtable returns null for a missing key, so an unknown id gives null rather than an
		/// exception.
		/// </summary>
		virtual public IObjectModelAttributeElement findAttribute(string uniqueId)
		{
			IObjectModelAttributeElement element = (IObjectModelAttributeElement) m_attributes[uniqueId];
			return element;
		}
		
		virtual public bool containsAttribute(System.Object key)
		{
			return m_attributes.ContainsKey(key);
		}
		
		/// <summary>
		/// Hashtable enumeration order is unspecified, and adding members while one of these
		/// enumerators is in use invalidates it.
		/// </summary>
		virtual public System.Collections.IEnumerator attributeKeys()
		{
			return m_attributes.Keys.GetEnumerator();
		}
		
		virtual public System.Collections.IEnumerator attributes()
		{
			return m_attributes.Values.GetEnumerator();
		}
		
		/// <summary>
		/// An association that is not many-to-many is stored under the same id in both of its end
		/// classes, so the two classes share one element object.
		/// </summary>
		virtual public void  addAssocaition(string uniqueId, IObjectModelAssociationElement association)
		{
			SupportClass.PutElement(m_associations, uniqueId, association);
		}
		
		virtual public IObjectModelAssociationElement findAssociation(string uniqueId)
		{
			IObjectModelAssociationElement element = (IObjectModelAssociationElement) m_associations[uniqueId];
			return element;
		}
		
		virtual public bool containsAssociation(System.Object key)
		{
			return m_associations.ContainsKey(key);
		}
		
		virtual public System.Collections.IEnumerator associationKeys()
		{
			return m_associations.Keys.GetEnumerator();
		}
		
		virtual public System.Collections.IEnumerator associations()
		{
			return m_associations.Values.GetEnumerator();
		}
		
		virtual public bool hasPrimaryKey()
		{
			return m_hasPrimaryKey;
		}
	}
}
