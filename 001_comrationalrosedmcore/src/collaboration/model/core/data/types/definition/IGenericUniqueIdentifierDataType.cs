/*
 * Unique identifier generic type, described only by a size and its units.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	public interface IGenericUniqueIdentifierDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
		// Properties
		int RepresentationSize
		{get;}
		string RepresentationSizeUnits
		{get;}
	}
}
