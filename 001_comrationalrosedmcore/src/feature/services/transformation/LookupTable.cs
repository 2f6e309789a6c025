/*
 * Holds the state of one lookup table during a transformation. The data model table is given once
 * at construction; the parent names, parent relationships, kind and key qualifiers are filled in
 * later through setters. The kind starts as N2N_ASSOCIATION, and the processed flag starts false
 * and can only be turned on.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using IRelationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;

	/// <summary> This class implements the {@link ILookupTable} interface: a data model table that
	/// stands between two parent tables (keyed by their keys), with the identifying relationship to
	/// each parent and the kind of association it maps to ({@link lookupTypeEnum_Fields}).</summary>
	public class LookupTable : ILookupTable
	{
		virtual public System.Collections.ArrayList KeyQualifierVector
		{
			get
			{
				return m_keyQualifierVector;
			}

			set
			{
				m_keyQualifierVector = value;
			}

		}
		virtual public ITable DataModelTable
		{
			get
			{
				return m_table;
			}

		}
		/// <summary>
		/// Reads the same field that the set-only ParentTableA writes, so a name set through
		/// ParentTableA is read back here.
		/// </summary>
		virtual public System.String ParnetTableA
		{
			get
			{
				return m_parentTableA;
			}

		}
		virtual public System.String ParentTableA
		{
			set
			{
				m_parentTableA = value;
			}

		}
		virtual public System.String ParentTableB
		{
			get
			{
				return m_parentTableB;
			}

			set
			{
				m_parentTableB = value;
			}

		}
		virtual public IRelationship RelationshipWithParentA
		{
			get
			{
				return m_relationshipWithParentA;
			}

			set
			{
				m_relationshipWithParentA = value;
			}

		}
		virtual public IRelationship RelationshipWithParentB
		{
			get
			{
				return m_relationshipWithParentB;
			}

			set
			{
				m_relationshipWithParentB = value;
			}

		}
		virtual public int Type
		{
			get
			{
				return m_type;
			}

			set
			{
				m_type = value;
			}

		}
		private ITable m_table = null;
		private System.Collections.ArrayList m_keyQualifierVector = null;
		private System.String m_parentTableA = null;
		private System.String m_parentTableB = null;
		private IRelationship m_relationshipWithParentA = null;
		private IRelationship m_relationshipWithParentB = null;
		private int m_type = lookupTypeEnum_Fields.N2N_ASSOCIATION;
		private bool m_processed = false;

		/// <summary>
		/// Internal, so only code in this assembly creates entries. The qualifier list starts empty
		/// with room for ten items; the KeyQualifierVector setter replaces the whole list and also
		/// accepts null.
		/// </summary>
		internal LookupTable(ITable table)
		{
			m_table = table;
			m_keyQualifierVector = new System.Collections.ArrayList(10);
		}

		virtual public System.Boolean hasBeenProcessed()
		{
			return m_processed;
		}

		virtual public void setAsProcessed()
		{
			m_processed = true;
		}
	}
}
