/*
 * Reads focal vertex classes and entity types as sbytes, with or without an index, and writes the
 * configuration type and class depth.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IGraphFocusProvider.
	/// </summary>
	public interface IGraphFocusProvider
	{
		sbyte getFocalGraphVertexClass(int index);
		sbyte getFocalGraphVertexClass();

		sbyte getFocalEntityType(int index);
		sbyte getFocalEntityType();
		void setGraphConfigurationClassDepth(sbyte index);
		void setGraphConfigurationType( sbyte index);
	}
}
