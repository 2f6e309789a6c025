/*
 * Named form of the null flag: set it, clear it and test it by position name.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface ITypedNamedStorageNullable : ITypedStorageNullable
	{
		// Methods
		void setNull(string identifierPositionName, bool isNull);
		bool isNull(string identifierPositionName);
	}
}
