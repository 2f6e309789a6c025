// Stand-in for the modelling host's COM interop API: the 1-based collection classes the host hands
// out. Each holds a snapshot list of the model's objects; GetAt/GetFirst/GetWithUniqueID return the
// same object instances the model holds.
using System;
using System.Collections.Generic;

namespace Interop.Rational.RationalRose
{
	public class RoseCollectionClass<T> where T : class
	{
		protected readonly List<T> m_items;

		public RoseCollectionClass(IEnumerable<T> items)
		{
			m_items = new List<T>(items);
		}

		public short Count
		{
			get { return (short) m_items.Count; }
		}

		public T GetAt(short index)
		{
			if (index < 1 || index > m_items.Count)
				throw new ArgumentOutOfRangeException("index", index, "Index out of range (1.." + m_items.Count + ")");
			return m_items[index - 1];
		}

		public T GetFirst(string name)
		{
			foreach (T item in m_items)
				if (((IRoseElement) item).Name == name)
					return item;
			return null;
		}

		public T GetWithUniqueID(string uniqueID)
		{
			foreach (T item in m_items)
				if (string.Equals(((IRoseElement) item).GetUniqueID(), uniqueID, StringComparison.OrdinalIgnoreCase))
					return item;
			return null;
		}

		public void Remove(T theObject)
		{
			m_items.Remove(theObject);
		}

		public IList<T> Items
		{
			get { return m_items.AsReadOnly(); }
		}
	}

	public class RoseItemCollectionClass : RoseCollectionClass<RoseItem>, IRoseItemCollection
	{
		public RoseItemCollectionClass(IEnumerable<RoseItem> items) : base(items) { }
	}

	public class RoseCategoryCollectionClass : RoseCollectionClass<RoseCategory>, IRoseCategoryCollection
	{
		public RoseCategoryCollectionClass(IEnumerable<RoseCategory> items) : base(items) { }
	}

	public class RoseClassCollectionClass : RoseCollectionClass<RoseClass>, IRoseClassCollection
	{
		public RoseClassCollectionClass(IEnumerable<RoseClass> items) : base(items) { }
	}

	public class RoseAttributeCollectionClass : RoseCollectionClass<RoseAttribute>, IRoseAttributeCollection
	{
		public RoseAttributeCollectionClass(IEnumerable<RoseAttribute> items) : base(items) { }
	}

	public class RoseOperationCollectionClass : RoseCollectionClass<RoseOperation>, IRoseOperationCollection
	{
		public RoseOperationCollectionClass(IEnumerable<RoseOperation> items) : base(items) { }
	}

	public class RoseParameterCollectionClass : RoseCollectionClass<RoseParameter>, IRoseParameterCollection
	{
		public RoseParameterCollectionClass(IEnumerable<RoseParameter> items) : base(items) { }
	}

	public class RoseAssociationCollectionClass : RoseCollectionClass<RoseAssociation>, IRoseAssociationCollection
	{
		public RoseAssociationCollectionClass(IEnumerable<RoseAssociation> items) : base(items) { }
	}

	public class RoseRoleCollectionClass : RoseCollectionClass<IRoseRole>, IRoseRoleCollection
	{
		public RoseRoleCollectionClass(IEnumerable<IRoseRole> items) : base(items) { }
	}

	public class RoseClassDependencyCollectionClass : RoseCollectionClass<RoseClassDependency>, IRoseClassDependencyCollection
	{
		public RoseClassDependencyCollectionClass(IEnumerable<RoseClassDependency> items) : base(items) { }
	}

	public class RoseInheritRelationCollectionClass : RoseCollectionClass<RoseInheritRelation>, IRoseInheritRelationCollection
	{
		public RoseInheritRelationCollectionClass(IEnumerable<RoseInheritRelation> items) : base(items) { }
	}

	public class RoseDependencyRelationCollectionClass : RoseCollectionClass<RoseDependencyRelation>, RoseDependencyRelationCollection
	{
		public RoseDependencyRelationCollectionClass(IEnumerable<RoseDependencyRelation> items) : base(items) { }
	}

	public class RoseModuleCollectionClass : RoseCollectionClass<RoseModule>, IRoseModuleCollection
	{
		public RoseModuleCollectionClass(IEnumerable<RoseModule> items) : base(items) { }
	}

	public class RoseModuleVisibilityRelationshipCollectionClass : RoseCollectionClass<RoseModuleVisibilityRelationship>, IRoseModuleVisibilityRelationshipCollection
	{
		public RoseModuleVisibilityRelationshipCollectionClass(IEnumerable<RoseModuleVisibilityRelationship> items) : base(items) { }
	}

	public class RosePropertyCollectionClass : RoseCollectionClass<IRoseProperty>, IRosePropertyCollection
	{
		public RosePropertyCollectionClass(IEnumerable<IRoseProperty> items) : base(items) { }
	}
}
