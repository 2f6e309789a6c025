/*
 * Date-time generic type: an optional size, plus whether it contains a date, a time or both.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IGenericDateTimeDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
		// Properties
		bool RepresentationSizeDefined
		{get;}
		int RepresentationSize
		{get;}

		// Methods
		bool containsTime();
		bool containsDate();
	}
}
