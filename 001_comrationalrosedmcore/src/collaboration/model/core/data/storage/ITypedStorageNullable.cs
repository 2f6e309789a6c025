/*
 * Sets or clears a null flag per position and reads it back.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface ITypedStorageNullable
	{
		// Methods
		void setNull(int identifierPosition, bool isNull);
		bool isNull(int identifierPosition);
	}
}
