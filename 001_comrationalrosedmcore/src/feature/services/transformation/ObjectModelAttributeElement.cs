/*
 * Carries one attribute's data for the transformation: its language type, the resolved native
 * type, a default value, and primary key and derived flags. The constructor starts the native type
 * and default value as "", and the map builder or the key qualifier code sets the rest afterwards.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using System;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
	
	public class ObjectModelAttributeElement:ObjectModelElement, IObjectModelAttributeElement, IObjectModelElement
	{
		virtual public string DefaultValue
		{
			get
			{
				return m_defaultValue;
			}
			
			set
			{
                m_defaultValue = value;
			}
			
		}
		virtual public bool Derived
		{
			get
			{
				return m_isDerived;
			}
			
		}
		virtual public bool PrimaryKey
		{
			get
			{
				return m_isPrimaryKey;
			}
			
			set
			{
                m_isPrimaryKey = value;
			}
			
		}
		virtual public string LanguageType
		{
			get
			{
				return m_languageType;
			}
			
			set
			{
				m_languageType = value;
			}
			
		}
		virtual public string NativeType
		{
			get
			{
				return m_nativeType;
			}
			
			set
			{
				m_nativeType = value;
			}
			
		}
		private string m_languageType = null;
		private string m_nativeType = null;
		private string m_defaultValue = null;
		private bool m_isDerived = false;
		private bool m_isPrimaryKey = false;
		
		/// <summary>
		/// Only the language type comes in here; NativeType is set later by whoever resolves it
		/// against a database.
		/// </summary>
		internal ObjectModelAttributeElement(string languageType, string name, string uniqueId, string parentUid):base(com.rational.rose.dm.core.feature.services.transformation.ObjectModelElementType.ATTRIBUTE, name, uniqueId, parentUid)
		{
			m_languageType = languageType;
			m_nativeType = "";
			m_defaultValue = "";
		}
		
		/// <summary>
		/// Relies on the constructor's "" start value: any other text counts as a default value,
		/// including whitespace.
		/// </summary>
		virtual public bool hasDefaultValue()
		{
			return !m_defaultValue.Equals("");
		}
		
		/// <summary>
		/// Derived has no setter, so these two methods are the only way to change it; it starts
		/// false.
		/// </summary>
		virtual public void  setIsDerived()
		{
			m_isDerived = true;
		}
		
		virtual public void  setIsNotDerived()
		{
			m_isDerived = false;
		}
	}
}
