/*
 * Holds one or more graph configuration and focus combinations as four parallel sbyte arrays,
 * where the same index in each array describes one combination. The indexed getters read any
 * combination, while the parameterless getters and both setters act on index 0 only.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction {
	
	public class TransitoryModelStoreSeed : ITransitoryModelStoreSeed, IGraphFocusProvider, IGraphConfigurationProvider
	{
		/// <summary>
		/// Counts only the configuration type array, so indexed reads from the other three arrays
		/// succeed only if those arrays are at least this long.
		/// </summary>
		virtual public int GraphConfigurationCount
		{
			get
			{
				return graphConfigurationTypes.Length;
			}
			
		}
		private sbyte[] graphConfigurationTypes;
		private sbyte[] focalGraphVertexClasses;
		private sbyte[] graphConfigurationClassDepths;
		private sbyte[] focalEntityTypes;
		
		/// <summary> constructor for use when there is only a
		/// single graph configuration/focus combination.
		/// </summary>
		public TransitoryModelStoreSeed ( sbyte graphConfigurationType , sbyte focalGraphVertexClass , sbyte graphConfigurationClassDepth , sbyte focalEntityType )
		{
			// All four arrays get length 1 before their single slots are filled.
			createStorageFor(1);
			graphConfigurationTypes[0] = graphConfigurationType;
			focalGraphVertexClasses[0] = focalGraphVertexClass;
			graphConfigurationClassDepths[0] = graphConfigurationClassDepth;
			focalEntityTypes[0] = focalEntityType;
		}
		
		/// <summary> constructor: general form
		/// </summary>
		public TransitoryModelStoreSeed ( sbyte[] graphConfigurationTypes , sbyte[] focalGraphVertexClasses , sbyte[] graphConfigurationClassDepths , sbyte[] focalEntityTypes )
		{
			// Stores the caller's arrays without copying them or checking that their lengths
			// match, so later changes made by the caller show through here.
			this.graphConfigurationTypes = graphConfigurationTypes;
			this.focalGraphVertexClasses = focalGraphVertexClasses;
			this.graphConfigurationClassDepths = graphConfigurationClassDepths;
			this.focalEntityTypes = focalEntityTypes;
		}
		
		private void  createStorageFor ( int graphConfigurationCount )
		{
			graphConfigurationTypes = new sbyte[graphConfigurationCount];
			focalGraphVertexClasses = new sbyte[graphConfigurationCount];
			graphConfigurationClassDepths = new sbyte[graphConfigurationCount];
			focalEntityTypes = new sbyte[graphConfigurationCount];
		}
		
		virtual public sbyte getGraphConfigurationType ( int index )
		{
			return graphConfigurationTypes[index];
		}
		
		virtual public sbyte getFocalGraphVertexClass ( int index )
		{
			return focalGraphVertexClasses[index];
		}
		
		virtual public sbyte getGraphConfigurationClassDepth ( int index )
		{
			return graphConfigurationClassDepths[index];
		}
		
		virtual public sbyte getFocalEntityType ( int index )
		{
			return focalEntityTypes[index];
		}
		
		virtual public sbyte getGraphConfigurationType ( )
		{
			return graphConfigurationTypes[0];
		}
		
		virtual public sbyte getFocalGraphVertexClass ( )
		{
			return focalGraphVertexClasses[0];
		}
		
		virtual public sbyte getFocalEntityType ( )
		{
			return focalEntityTypes[0];
		}
		
		virtual public sbyte getGraphConfigurationClassDepth ( )
		{
			return graphConfigurationClassDepths[0];
		}
		
		/// <summary>
		/// The argument is the value written into slot 0, despite its name; later slots keep their
		/// values, so with several combinations only the first one changes.
		/// </summary>
		virtual public void  setGraphConfigurationClassDepth ( sbyte index )
		{
			graphConfigurationClassDepths[0] = index;
		}
		
		/// <summary>
		/// Like the depth setter above, this writes the given value into the configuration type at
		/// slot 0 only.
		/// </summary>
		virtual public void  setGraphConfigurationType ( sbyte index )
		{
			graphConfigurationTypes[0] = index;
		}
	}
}
