/*
 * Turns the graph configuration entries described by a transitory model store seed into one
 * IGraphConfiguration. The public entry reads the seed's entry count, then for each index passes
 * the type code, focal vertex class, class depth and focal entity type to a private switch that
 * picks one concrete GraphConfiguration subclass. Several entries are wrapped in a
 * GraphConfigurationAggregation, while a single entry is returned as is. A separate public method
 * returns a void configuration without any seed, and Graph uses it as its default.
 */
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public class GraphConfigurationFactory:IGraphConfigurationFactory
	{
		/// <summary>
		/// The seed count must be at least one: with zero the array is empty and reading element 0
		/// throws IndexOutOfRangeException. Entries are built in index order, so the aggregation
		/// receives them in the seed's order.
		/// </summary>
		virtual public IGraphConfiguration createGraphConfiguration(ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			IGraphConfiguration graphConfiguration = null;
			
			int graphConfigurationCount = transitoryModelStoreSeed.GraphConfigurationCount;
			GraphConfiguration[] graphConfigurations = new GraphConfiguration[graphConfigurationCount];
			for (int i = 0; i < graphConfigurationCount; i++)
				graphConfigurations[i] = createGraphConfiguration(transitoryModelStoreSeed.getGraphConfigurationType(i), transitoryModelStoreSeed.getFocalGraphVertexClass(i), transitoryModelStoreSeed.getGraphConfigurationClassDepth(i), transitoryModelStoreSeed.getFocalEntityType(i)); // od interfejsai ITransitoryModelStoreSeed, IGraphConfigurationProvider i IGraphFocusProvider
			
				// Example: a count of 3 gives an aggregation over three configurations, and a
				// count of 1 returns that single configuration with no wrapper.
				if (graphConfigurationCount > 1)
					graphConfiguration = new GraphConfigurationAggregation(graphConfigurations);
				else
					graphConfiguration = graphConfigurations[0];
			
			return graphConfiguration;
		}
		/// <summary>
		/// Maps a type code to a configuration. Code 0 yields a void configuration and ignores the
		/// other three arguments, and codes 1 through 6 pass all three to the matching subclass.
		/// For example, code 2 with focal class 3 builds a FocusClassToBottomComplete configuration
		/// with focal class 3.
		/// </summary>
		private GraphConfiguration createGraphConfiguration(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			switch (graphConfigurationType)
			{
				
				case 0: 
					return createGraphConfiguration();
				
				case 1: 
					return createGraphConfigurationComplete(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
				
				case 2: 
					return createGraphConfigurationFocusClassToBottomComplete(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
				
				case 3: 
					return createGraphConfigurationFocusClassPlusOneToBottomComplete(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
				
				case 4: 
					return createGraphConfigurationFocusClassToBottomResolvingReferences(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
				
				case 5: 
					return createGraphConfigurationFocusClassPlusOneToBottomResolvingReferences(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
				
				case 6: 
					return createGraphConfigurationFocusClassCompleteResolvingReferences(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
				
				// Any code outside 0 to 6, negative ones included, ends the whole seed conversion
				// with a GraphConfigurationUncheckedException that carries no message.
				default: 
					throw createGraphConfigurationUncheckedException();
				
			}
		}
		virtual public IGraphConfiguration createGraphConfigurationVoid()
		{
			return createGraphConfiguration();
		}
		private GraphConfiguration createGraphConfiguration()
		{
			return new GraphConfigurationVoid();
		}
		/// <summary>
		/// Each helper below forwards the three values unchanged to one subclass constructor.
		/// </summary>
		private GraphConfiguration createGraphConfigurationComplete(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			return new GraphConfigurationComplete(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
		}
		private GraphConfiguration createGraphConfigurationFocusClassToBottomComplete(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			return new GraphConfigurationFocusClassToBottomComplete(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
		}
		private GraphConfiguration createGraphConfigurationFocusClassPlusOneToBottomComplete(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			return new GraphConfigurationFocusClassPlusOneToBottomComplete(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
		}
		private GraphConfiguration createGraphConfigurationFocusClassToBottomResolvingReferences(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			return new GraphConfigurationFocusClassToBottomResolvingReferences(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
		}
		private GraphConfiguration createGraphConfigurationFocusClassPlusOneToBottomResolvingReferences(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			return new GraphConfigurationFocusClassPlusOneToBottomResolvingReferences(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
		}
		private GraphConfiguration createGraphConfigurationFocusClassCompleteResolvingReferences(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			return new GraphConfigurationFocusClassCompleteResolvingReferences(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
		}
		private GraphConfigurationUncheckedException createGraphConfigurationUncheckedException()
		{
			return new GraphConfigurationUncheckedException();
		}
	}
}
