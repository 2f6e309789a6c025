using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary> The difference item type of a class (table) name difference.</summary>
	public struct OMClassDifference_Fields
	{
		public const int TRANSDIFFITEM_TYPE = 1;
	}
}
