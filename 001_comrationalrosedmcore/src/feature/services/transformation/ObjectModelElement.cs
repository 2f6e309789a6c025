namespace com.rational.rose.dm.core.feature.services.transformation
{
	using System;

	/// <summary> This class implements the {@link IObjectModelElement} interface.  It is a class to store needed
	/// information for an 'Object Model Element' (class, attribute, association or generalization)
	/// in the transformation and synchronization.</summary>
	public class ObjectModelElement : IObjectModelElement
	{
		virtual public int ElementType
		{
			get
			{
				return m_elementType;
			}

			set
			{
				m_elementType = value;
			}

		}
		virtual public System.String ParentUid
		{
			get
			{
				return m_parentUid;
			}

		}
		virtual public System.String UniqueId
		{
			get
			{
				return m_uniqueId;
			}

			set
			{
				m_uniqueId = value;
			}

		}
		virtual public System.String Comment
		{
			get
			{
				return m_comment;
			}

			set
			{
				m_comment = value;
			}

		}
		virtual public System.String Name
		{
			get
			{
				return m_name;
			}

			set
			{
				m_name = value;
			}

		}
		private int m_elementType;
		private System.String m_parentUid = null;
		private System.String m_uniqueId = null;
		private System.String m_comment = null;
		private System.String m_name = null;

		/// <summary> Constructor of an element that only records its kind and parent.</summary>
		/// <param name="elementType">  The Object Model Element type ({@link ObjectModelElementType}).</param>
		/// <param name="parentUid">    The parent Unique Identifier.</param>
		internal ObjectModelElement(int elementType, System.String parentUid)
		{
			m_elementType = elementType;
			m_parentUid = parentUid;
		}

		/// <summary> Constructor.</summary>
		/// <param name="elementType">  The Object Model Element type ({@link ObjectModelElementType}).</param>
		/// <param name="name">         The element name.</param>
		/// <param name="uniqueId">     The element Unique Identifier.</param>
		/// <param name="parentUid">    The parent Unique Identifier.</param>
		internal ObjectModelElement(int elementType, System.String name, System.String uniqueId, System.String parentUid)
		{
			m_elementType = elementType;
			m_name = name;
			m_uniqueId = uniqueId;
			m_parentUid = parentUid;
		}
	}
}
