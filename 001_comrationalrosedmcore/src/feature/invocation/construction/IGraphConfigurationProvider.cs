/*
 * Reports graph configurations as sbyte type and class-depth values, either by index alongside a
 * count or through parameterless overloads.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IGraphConfigurationProvider.
	/// </summary>
	public interface IGraphConfigurationProvider
	{
		int GraphConfigurationCount
		{
            get;
		}

		sbyte getGraphConfigurationType(int index);

		sbyte getGraphConfigurationClassDepth(int index);
		sbyte getGraphConfigurationType();
		sbyte getGraphConfigurationClassDepth();
	}
}
