namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	/// <summary> This factory class is responsible for creating the appropriate ddl script
	/// instances.
	/// </summary>
	public class DdlScriptFactory
	{
		/// <summary> Factory method to create and set up a new ddl script for forward engineering.
		/// 
		/// </summary>
		/// <returns> IDdlScript
		/// </returns>
		public static IDdlScript createDdlScriptForForwardEngineering()
		{
			// Each call returns a new script with empty lists, so separate runs never share
			// statements.
			return new ForwardEngineeringDdlScript();
		}
		/// <summary> Factory method to create and set up a new ddl script for
		/// modelling to database synchronization.
		/// 
		/// </summary>
		/// <returns> IDdlScript
		/// </returns>
		public static IDdlScript createDdlScriptForSynchronization()
		{
			// Each call returns a new instance.
			return new SynchronizationDdlScript();
		}
	}
}
