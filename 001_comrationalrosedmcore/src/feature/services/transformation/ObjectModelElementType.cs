namespace com.rational.rose.dm.core.feature.services.transformation
{
	/// <summary> The kinds of an {@link IObjectModelElement}; the values are those of
	/// {@link IObjectModelElement_elementType_Fields}.</summary>
	public class ObjectModelElementType
	{
		public const int CLASS = IObjectModelElement_elementType_Fields.ELEMENT_CLASS;
		public const int ATTRIBUTE = IObjectModelElement_elementType_Fields.ELEMENT_ATTRIBUTE;
		public const int ASSOCIATION = IObjectModelElement_elementType_Fields.ELEMENT_ASSOCIATION;
		public const int GENERALIZATION = IObjectModelElement_elementType_Fields.ELEMENT_GENERALIZATION;
	}
}
