/*
 * Describes binary data by two values, whether its size varies and its size. Its name is built
 * from both, and resolve passes it to the resolver's binary overload.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// Uninterpreted bytes of fixed or varying size; a size of 0 means unspecified.
	/// </summary>
	public class GenericBinaryDataType : GenericDataType, IGenericBinaryDataType
	{
		private bool sizeVarying;
		private int representationSize;
		
		/// <summary>
		/// For example, (true, 16) is named "Variable Binary(16)", (false, 0) is named "Binary",
		/// and a size of 0 or below leaves out the brackets.
		/// </summary>
		internal GenericBinaryDataType(bool sizeVarying, int representationSize):base((sizeVarying ? "Variable Binary" : "Binary") + (representationSize > 0 ? "(" + representationSize + ")" : ""))
		{
			this.sizeVarying = sizeVarying;
			this.representationSize = representationSize;
		}
		
		public virtual bool SizeVarying
		{
			get { return sizeVarying; }
		}
		public virtual int RepresentationSize
		{
			get { return representationSize; }
		}
		public virtual bool RepresentationSizeDefined
		{
			// Negative sizes count as undefined, just like 0.
			get { return representationSize > 0; }
		}
		
		public override INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
