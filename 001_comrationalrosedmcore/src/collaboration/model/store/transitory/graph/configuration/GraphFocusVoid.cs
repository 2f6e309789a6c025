/*
 * Unfocused state: hasFocus is false, so the inherited hasNoFocus returns true.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	internal class GraphFocusVoid:GraphFocus
	{
		internal override bool hasFocus()
		{
			return false;
		}
	}
}
