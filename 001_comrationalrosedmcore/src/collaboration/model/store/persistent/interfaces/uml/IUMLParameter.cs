namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary> Extends IUMLItem. Implemented by UMLParameterPlatform.</summary>
	public interface IUMLParameter:IUMLItem
	{
		/// <summary>
		/// InitValue here matches InitialValue on IUMLAttribute.
		/// </summary>
		string Semantics{get; set;}
		string Type{get; set;}
		string InitValue{get; set;}
	}
}
