/*
 * Combines several graph configurations behind one IGraphConfiguration and walks them with a
 * cursor that starts at 0. Focus calls and most queries go to the configuration at the cursor.
 * Once the cursor equals the array length, FocalGraphVertexClass, FocalGraphVertexObject and the
 * parameterless getFocalGraphVertexObjects fall back to the first configuration, while hasFocus,
 * focus and defocus index past the end. construct builds the current configuration and then
 * advances the cursor. Enumeration and the class lookup scan the whole array regardless of the
 * cursor.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	/// <summary> GraphConfigurationAggregation describes an array of GraphConfigurations
	/// </summary>
	//*******************************************************************************
	// PURPOSE: 
	//  Describe a collection of IGraphVertex subQueries.
	//*******************************************************************************

	internal class GraphConfigurationAggregation:IGraphConfiguration, IAcceptGraphBuilder
	{
		private void  InitBlock()
		{
			qsCurrentSubQueryIndex = 0;
		}
		
		private GraphConfiguration[] graphConfigurations;
		/// <summary>
		/// Cursor into graphConfigurations; its values run from 0 to the array length, where the
		/// length itself means every configuration has been visited.
		/// </summary>
		private sbyte qsCurrentSubQueryIndex;
		
		/// <summary> Iterator routines
		/// </summary>
		private GraphConfiguration CurrentGraphConfiguration
		{
			get
			{
				return graphConfigurations[qsCurrentSubQueryIndex];
			}
		}
		
		private GraphConfiguration PreviousGraphConfiguration
		{
			get
			{
				// Reads the entry before the cursor, so it only works once the cursor has moved
				// past 0; at 0 it throws IndexOutOfRangeException.
				return graphConfigurations[qsCurrentSubQueryIndex - 1];
			}
		}
		
		public virtual sbyte FocalGraphVertexClass
		{
			get
			{
				if (qsCurrentSubQueryIndex == graphConfigurations.Length)
					return graphConfigurations[0].FocalGraphVertexClass;
				else
					return CurrentGraphConfiguration.FocalGraphVertexClass;
			}
			
		}
		
		public virtual sbyte[] FocalGraphVertexClasses
		{
			get
			{
				// Holds one entry per configuration, in array order, independent of the cursor.
				sbyte[] focalGraphVertexClassArray = new sbyte[graphConfigurations.Length];
				for (int klassIndex = 0; klassIndex < graphConfigurations.Length; klassIndex++)
					focalGraphVertexClassArray[klassIndex] = graphConfigurations[klassIndex].FocalGraphVertexClass;
				return focalGraphVertexClassArray;
			}
			
		}
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex FocalGraphVertexObject
		{
			get
			{
				if (qsCurrentSubQueryIndex == graphConfigurations.Length)
					return graphConfigurations[0].FocalGraphVertexObject;
				else
					return CurrentGraphConfiguration.FocalGraphVertexObject;
			}
			
		}
		
		internal GraphConfigurationAggregation(GraphConfiguration[] graphConfigurations)
		{
			// InitBlock sets the cursor to 0 before the array is stored.
			InitBlock();
			this.graphConfigurations = graphConfigurations;
		}
		
		private void incrementCurrentGraphConfiguration()
		{
			qsCurrentSubQueryIndex++;
		}
		
		private System.Boolean hasMoreGraphConfigurations()
		{
			return qsCurrentSubQueryIndex < graphConfigurations.Length;
		}
		
		/// <summary> Enumerate the GraphVertex objects in the order arranged by the Graph Configurations
		/// </summary>
		public virtual void enumerateFocalGraphVertexObjects(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertexConsumer graphVertexConsumer)
		{
			for (int index = 0; index < graphConfigurations.Length; index++)
			{
				// Configurations are visited in array order, and within each one the vertices come
				// in the order that configuration returns them; the cursor is neither used nor
				// moved.
				int klassCount = graphConfigurations[index].getFocalGraphVertexObjects().Length;
				for (int klassIndex = 0; klassIndex < klassCount; klassIndex++)
					graphVertexConsumer.consumeGraphVertex(graphConfigurations[index].getFocalGraphVertexObjects()[klassIndex]);
			}
		}
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] getFocalGraphVertexObjects(sbyte focalGraphVertexClass)
		{
			// The first configuration whose focal class matches wins. With no match the result is
			// a one-element array holding null rather than an empty array, so callers see length 1
			// either way.
			for (int gcIndex = 0; gcIndex < graphConfigurations.Length; gcIndex++)
				if (graphConfigurations[gcIndex].FocalGraphVertexClass == focalGraphVertexClass)
					return graphConfigurations[gcIndex].getFocalGraphVertexObjects();
			return new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[1];
		}
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] getFocalGraphVertexObjects()
		{
			if (qsCurrentSubQueryIndex == graphConfigurations.Length)
				return graphConfigurations[0].getFocalGraphVertexObjects();
			else
				return CurrentGraphConfiguration.getFocalGraphVertexObjects();
		}
		
		/// <summary> hasFocus - Tells if the current GraphVertex subquery has focus.  Focus Simply is a flag
		/// that can be set on or not to allow the constructor to stop at the GraphVertex.
		/// </summary>
		public virtual bool hasFocus()
		{
			return CurrentGraphConfiguration.hasFocus();
		}
		public virtual bool hasNoFocus()
		{
			return CurrentGraphConfiguration.hasNoFocus();
		}
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] focus()
		{
			return CurrentGraphConfiguration.focus();
		}
		
		public virtual void focus(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] focalGraphVertexObjects)
		{
			CurrentGraphConfiguration.focus(focalGraphVertexObjects);
		}
		
		public virtual void focus(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex focalGraphVertexObject)
		{
			CurrentGraphConfiguration.focus(focalGraphVertexObject);
		}
		
		public virtual void defocus()
		{
			CurrentGraphConfiguration.defocus();
		}

		public void construct(IGraphBuilder graphBuilder)
		{
			// The configuration at the cursor is built first, and then the cursor moves on. Each
			// later pass hands the previous configuration an empty object array, which it forwards
			// to the builder that configuration just used.
			CurrentGraphConfiguration.construct(graphBuilder);
			incrementCurrentGraphConfiguration();
			while (hasMoreGraphConfigurations())
			{
				GraphConfiguration previousGraphConfiguration = PreviousGraphConfiguration;
				previousGraphConfiguration.FocalObjectsAndSpawnRetriggerMediation = new System.Object[0];
			}
		}
	}
}
