/*
 * Describes a 128-bit unique identifier under the fixed name "Unique Identifier" and passes itself
 * to the resolver's unique identifier overload to get a native type.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A globally unique identifier of 128 bits.
	/// </summary>
	public class GenericUniqueIdentifierDataType : GenericDataType, IGenericUniqueIdentifierDataType
	{
		internal GenericUniqueIdentifierDataType():base("Unique Identifier")
		{
		}
		
		public virtual int RepresentationSize
		{
			get { return 128; }
		}
		public virtual string RepresentationSizeUnits
		{
			get { return "bits"; }
		}
		
		public override INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
