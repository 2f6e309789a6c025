using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> This class extends the role class, which presents
	/// the role played by the parent table in a referential
	/// integrity constraint.
	/// </summary>
	public class ParentRole:Role, com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType
	{
		public ParentRole():base()
		{
			// Names start empty, not null, so callers can use them as strings without a null
			// check.
			name_for_update = "";
			name_for_delete = "";
			// Both rules start at 2 until the role is filled in.
			update_rule = 2;
			delete_rule = 2;
		}
		public System.String name_for_update;
		public System.String name_for_delete;
		public int update_rule;
		public int delete_rule;
	}
}
