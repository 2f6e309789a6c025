namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	
	/*Type IGraphConfigurationFactory_Fields declaration*/
	
	public interface IGraphConfiguration:IAcceptGraphBuilder
	{
		/// <summary>
		/// Each class value selects one group of focal vertices; FocalGraphVertexClasses lists the
		/// class values in use.
		/// </summary>
		sbyte FocalGraphVertexClass
		{
			get;
		}
		sbyte[] FocalGraphVertexClasses
		{
			get;
		}
		
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex FocalGraphVertexObject
		{
			get;
		}
		/// <summary>
		/// Clears every focal vertex, which should leave hasNoFocus true.
		/// </summary>
		void defocus();

		void focus(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex focalGraphVertexObject);

		void focus(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] focalGraphVertexObject);

		void enumerateFocalGraphVertexObjects(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertexConsumer graphVertexConsumer);

		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] getFocalGraphVertexObjects();

		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] getFocalGraphVertexObjects(sbyte focalGraphVertexClass);

		/// <summary>
		/// With no argument this returns the current focal vertices and does not change them.
		/// </summary>
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] focus();
		/// <summary> Test routine encapsulated in the Graph Construction
		/// behavioral pattern; tests for existence of a focus curve.
		/// </summary>
		/// <returns>
		/// True if the focal graph is focused, i.e., has at least one 
		/// non-empty focal graph vertex array. Otherwise, false.
		/// </returns>
		bool hasFocus();
		/// <summary> Test routine encapsulated in the Graph Construction
		/// behavioral pattern; tests for existence of a null focus curve.
		/// </summary>
		/// <returns>
		/// True if the focal graph does not have a focus curve, i.e.,
		/// the arrays of focal graph vertices are all null. Otherwise,
		/// false.
		/// </returns>
		bool hasNoFocus();
	}
	
	
	public struct IGraphConfigurationFactory_Fields
	{
		/// <summary>
		/// Configuration kinds 0 through 6, with VOID as 0. The focus depth variants differ in
		/// whether they start at the focal class or one level below it, and in whether they resolve
		/// references.
		/// </summary>
		public const sbyte GRAPH_CONFIGURATION_VOID = 0;
		public const sbyte GRAPH_CONFIGURATION_COMPLETE = 1;
		public const sbyte GRAPH_CONFIGURATION_FOCUS_CLASS_TO_BOTTOM_COMPLETE = 2;
		public const sbyte GRAPH_CONFIGURATION_FOCUS_CLASS_PLUS_ONE_TO_BOTTOM_COMPLETE = 3;
		public const sbyte GRAPH_CONFIGURATION_FOCUS_CLASS_TO_BOTTOM_RESOLVING_REFERENCES = 4;
		public const sbyte GRAPH_CONFIGURATION_FOCUS_CLASS_PLUS_ONE_TO_BOTTOM_RESOLVING_REFERENCES = 5;
		public const sbyte GRAPH_CONFIGURATION_FOCUS_CLASS_COMPLETE_RESOLVING_REFERENCES = 6;
	}
}
