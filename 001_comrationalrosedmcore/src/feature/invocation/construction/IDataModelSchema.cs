/*
 * Exposes a single name that can be read and replaced.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IDataModelSchema
	{
		string Name { get; set; }
	}
}
