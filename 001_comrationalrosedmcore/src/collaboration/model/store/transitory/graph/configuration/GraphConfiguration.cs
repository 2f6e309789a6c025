/*
 * Defines the shared frame for graph configurations. Each one holds a focus configuration for one
 * focal vertex class, a maximum class depth and a focal entity type, and construct drives an
 * IGraphBuilder through a fixed build sequence. Subclasses decide whether the focal-path and
 * focal-class-level steps run and what each depth step builds. Focus queries and changes pass
 * straight to the focus configuration. The builder used by the most recent construct is kept, so
 * that a later FocalObjectsAndSpawnRetriggerMediation assignment reaches it.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public abstract class GraphConfiguration:IGraphConfiguration, IAcceptGraphBuilder
	{
		
		private GraphFocusConfiguration graphFocusConfiguration;
		private sbyte graphConfigurationClassDepth;
		private sbyte focalEntityType;
		

		public virtual sbyte FocalGraphVertexClass
		{
			get
			{
				return graphFocusConfiguration.FocalGraphVertexClass;
			}
			
		}
		
		public virtual sbyte[] FocalGraphVertexClasses
		{
			get
			{
				// This is always a one-element array, because a single configuration has exactly
				// one focal vertex class.
				sbyte[] focalGraphVertexClassArray = new sbyte[1];
				focalGraphVertexClassArray[0] = graphFocusConfiguration.FocalGraphVertexClass;
				return focalGraphVertexClassArray;
			}
			
		}
		
		public virtual sbyte FocalEntityType
		{
			get
			{
				return focalEntityType;
			}
			
		}
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex FocalGraphVertexObject
		{
			get
			{
				return graphFocusConfiguration.FocalGraphVertexObject;
			}
			
		}
		
		internal virtual sbyte MaximumConstructionClassDepth
		{
			get
			{
				return graphConfigurationClassDepth;
			}
			
		}
		
		internal virtual System.Object[] FocalObjectsAndSpawnRetriggerMediation
		{
			set
			{
				// lastUsedGraphBuilder is set only by construct, so this must be assigned after
				// construct has run at least once; otherwise it throws NullReferenceException.
				lastUsedGraphBuilder.setFocalObjectsAndSpawnRetriggerMediation(value);
			}
			
		}
		private IGraphBuilder lastUsedGraphBuilder;

		
		internal GraphConfiguration(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			graphFocusConfiguration = createGraphFocusConfiguration(focalGraphVertexClass);
			this.graphConfigurationClassDepth = graphConfigurationClassDepth;
			this.focalEntityType = focalEntityType;
		}

		private GraphFocusConfiguration createGraphFocusConfiguration(sbyte focalGraphVertexClass)
		{
			return new GraphFocusConfiguration(focalGraphVertexClass);
		}
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] getFocalGraphVertexObjects()
		{
			return graphFocusConfiguration.FocalGraphVertexObjects;
		}
		/// <summary>
		/// The class argument is not consulted; the same array as the parameterless overload is
		/// returned.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] getFocalGraphVertexObjects(sbyte focalGraphVertexClass)
		{
			return graphFocusConfiguration.FocalGraphVertexObjects;
		}
		
		public virtual void enumerateFocalGraphVertexObjects(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertexConsumer graphVertexConsumer)
		{
			int klassCount = graphFocusConfiguration.FocalGraphVertexObjects.Length;
			for (int klassIndex = 0; klassIndex < klassCount; klassIndex++)
				graphVertexConsumer.consumeGraphVertex(graphFocusConfiguration.FocalGraphVertexObjects[klassIndex]);
		}
		public virtual bool hasFocus()
		{
			return graphFocusConfiguration.hasFocus();
		}
		public virtual bool hasNoFocus()
		{
			return graphFocusConfiguration.hasNoFocus();
		}
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] focus()
		{
			return graphFocusConfiguration.focus();
		}
		
		public virtual void focus(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex[] focalGraphVertexObjects)
		{
			graphFocusConfiguration.focus(focalGraphVertexObjects);
		}
		
		public virtual void focus(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex focalGraphVertexObject)
		{
			graphFocusConfiguration.focus(focalGraphVertexObject);
		}
		
		public virtual void defocus()
		{
			graphFocusConfiguration.defocus();
		}

		public void construct(IGraphBuilder graphBuilder)
		{
			// The builder is remembered before building starts. The steps then run in this order:
			// initialization with the focal class and entity type, preparation, the optional focal
			// path, one depth step per level, the optional focal class level, and finalization.
			lastUsedGraphBuilder = graphBuilder;
			graphBuilder.buildInitialization(FocalGraphVertexClass, FocalEntityType);
			graphBuilder.buildPreparation();
			if (buildFocalPath())
				graphBuilder.buildFocalPath();
			// Depth steps run from 0 up to one less than the maximum, so a maximum of 3 calls
			// construct with 0, 1 and 2, and a maximum of 0 or less makes no depth calls.
			for (sbyte classDepth = 0; classDepth < MaximumConstructionClassDepth; classDepth++)
				construct(graphBuilder, classDepth);
			if (buildFocalClassLevelUsingFocalPathInMasterBuilder())
				graphBuilder.buildFocalClassLevelUsingFocalPathInMasterBuilder();
			graphBuilder.buildFinalization();
		}
		
		internal abstract bool buildFocalPath();
		
		internal abstract bool buildFocalClassLevelUsingFocalPathInMasterBuilder();
		
		internal abstract void construct(IGraphBuilder graphBuilder, sbyte constructionDepth);
	}
}
