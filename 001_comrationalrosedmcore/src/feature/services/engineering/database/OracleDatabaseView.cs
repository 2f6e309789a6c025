using System;
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary>
	/// <p>Oracle-specific extensions to Database View.</p>
	/// </summary>
	public class OracleDatabaseView : DatabaseView
	{
		public override System.Collections.ArrayList TriggerList
		{
			get
			{
				// This list is separate from any trigger list the base view holds, so base code
				// reading its own field does not see triggers added here.
				return vTriggerList;
			}
			
			set
			{
				vTriggerList = value;
			}
			
		}
		private System.Collections.ArrayList vTriggerList = null;
		
		/// <summary>
		/// Create a new Database View
		/// </summary>
		/// <param name="name">view name</param>
		public OracleDatabaseView(System.String name) : base(name)
		{
			// The list is created with room for ten triggers and grows past that as needed.
			if (vTriggerList == null)
				vTriggerList = new System.Collections.ArrayList(10);
		}
	}
}
