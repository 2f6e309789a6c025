namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// Base of the generic (database and language neutral) data types. A generic type is turned
	/// into a native type by the resolver of a database or language.
	/// </summary>
	public abstract class GenericDataType : IGenericDataType, IDataTypeResolverAcceptor
	{
		private string name;
		
		protected internal GenericDataType(string name)
		{
			this.name = name;
		}
		
		public virtual string getName()
		{
			return name;
		}
		
		public abstract INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver);
		
		public override string ToString()
		{
			return getName();
		}
	}
}
