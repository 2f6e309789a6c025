/*
 * Holds one link between two classes for the transformation: both classes' uids and names, role
 * names, multiplicities, a composite flag and a list of key qualifier attributes. The map builder
 * sets names and uids through the constructor, fills the rest through the setters and appends
 * qualifiers one at a time. Readers then get copies of the qualifiers and can test whether both
 * ends are the same class.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using System;
	using System.Collections;

	public class ObjectModelAssociationElement:ObjectModelElement, IObjectModelAssociationElement, IObjectModelElement
	{
		virtual public string ClientUid
		{
			get
			{
				// Every string getter turns a null field into "", so callers can compare or print
				// the value without null checks, even after a setter was given null.
				return (m_clientUid == null)?"":m_clientUid;
			}
			
			set
			{
                m_clientUid = value;
			}
			
		}
		virtual public string ClientName
		{
			get
			{
				return (m_clientName == null)?"":m_clientName;
			}
			
			set
			{
                m_clientName = value;
			}
			
		}
		virtual public string ClientRoleName
		{
			get
			{
				return (m_clientRoleName == null)?"":m_clientRoleName;
			}
			
			set
			{
                m_clientRoleName = value;
			}
			
		}
		virtual public string ClientMultiplicity
		{
			get
			{
				return (m_clientMultiplicity == null)?"":m_clientMultiplicity;
			}
			
			set
			{
                m_clientMultiplicity = value;
			}
			
		}
		virtual public string SupplierUid
		{
			get
			{
				return (m_supplierUid == null)?"":m_supplierUid;
			}
			
			set
			{
                m_supplierUid = value;
			}
			
		}
		virtual public string SupplierName
		{
			get
			{
				return (m_supplierName == null)?"":m_supplierName;
			}
			
			set
			{
                m_supplierName = value;
			}
			
		}
		virtual public string SupplierRoleName
		{
			get
			{
				return (m_supplierRoleName == null)?"":m_supplierRoleName;
			}
			
			set
			{
                m_supplierRoleName = value;
			}
			
		}
		virtual public string SupplierMultiplicity
		{
			get
			{
				return (m_supplierMultiplicity == null)?"":m_supplierMultiplicity;
			}
			
			set
			{
                m_supplierMultiplicity = value;
			}
			
		}
		virtual public bool Composite
		{
			get
			{
				return m_isComposite;
			}
			
			set
			{
                m_isComposite = value;
			}
			
		}
		/// <summary>
		/// Returns a fresh array on each read, so changing the array leaves the stored list alone.
		/// The array's runtime type is ObjectModelAttributeElement[], so every stored qualifier
		/// must be that class or CopyTo throws.
		/// </summary>
		virtual public IObjectModelAttributeElement[] KeyQualifiers
		{
			get
			{
				int size = m_keyQualifiers.Count;
				IObjectModelAttributeElement[] arrayOfKeyQualifiers = new ObjectModelAttributeElement[size];
				m_keyQualifiers.CopyTo(arrayOfKeyQualifiers);
				return arrayOfKeyQualifiers;
			}
			
		}
		/// <summary>
		/// Compares through the getters, so nulls count as "". A client uid of "C1" with a supplier
		/// uid of "C1" gives true, and two unset uids also give true.
		/// </summary>
		virtual public bool SelfRelation
		{
			get
			{
				if (ClientUid.Equals(SupplierUid))
					return true;
				else
					return false;
			}
			
		}
		private System.Collections.ArrayList m_keyQualifiers = null;
		private string m_supplierUid = null;
		private string m_clientUid = null;
		private string m_supplierName = null;
		private string m_clientName = null;
		private string m_supplierRoleName = null;
		private string m_clientRoleName = null;
		private string m_supplierMultiplicity = null;
		private string m_clientMultiplicity = null;
		private bool m_isComposite = false;
		
		/// <summary>
		/// The element type is fixed to ASSOCIATION and the name and parent uid start as "";
		/// callers change ElementType afterwards to build generalizations. The qualifier list is
		/// created here, so KeyQualifiers and hasKeyQualifiers never see a null list.
		/// </summary>
		internal ObjectModelAssociationElement(string uniqueId, string supplierName, string clientName, string supplierUid, string clientUid):base(com.rational.rose.dm.core.feature.services.transformation.ObjectModelElementType.ASSOCIATION, "", uniqueId, "")
		{
			m_supplierName = supplierName;
			m_clientName = clientName;
			m_supplierUid = supplierUid;
			m_clientUid = clientUid;
			m_keyQualifiers = new System.Collections.ArrayList(10);
		}
		
		virtual public void  addKeyQualifier(IObjectModelAttributeElement keyQualifier)
		{
			m_keyQualifiers.Add(keyQualifier);
		}
		
		virtual public bool hasKeyQualifiers()
		{
			if (m_keyQualifiers.Count > 0)
				return true;
			else
				return false;
		}
	}
}
