/*
 * Prints each visited non-initial data model element the way its base printer does, then lists the
 * vertices adjacent to it in the graph. Only the element overload of output is overridden.
 * Adjacency is read by casting the element to IDirectedGraphVertex and giving its enumerate method
 * a consumer that prints one line per adjacent vertex.
 */
using System;
using com.rational.rose;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	internal class DataModelTransitoryPersistentGuardianFirstAdjacentPrintingVisitor : DataModelTransitoryPersistentGuardianFirstPrintingVisitor
	{
		/// <summary>
		/// Initial elements are skipped before the cast. A non-initial element that is not an
		/// IDirectedGraphVertex makes the cast throw InvalidCastException.
		/// </summary>
		protected internal override void  output(IAbstractDataModelElement abstractDataModelElement)
		{
			if (!abstractDataModelElement.Initial)
			{
				// The label and the header go through the tab-indenting string overload below.
				// Each adjacent vertex is printed by the consumer without the tab and with a "> "
				// prefix.
				output(abstractDataModelElement.ToString() + " - " + abstractDataModelElement.getUniqueIdentity().Identifier);
				output("Adjacent Vertices:  ");
				((IDirectedGraphVertex) abstractDataModelElement).enumerateAdjacentDirectedGraphVertexSet(new AnonymousClassIDirectedGraphVertexConsumer(this));
			}
		}
		
		private void  output(System.String string_Renamed)
		{
			System.Console.Out.WriteLine("\t" + string_Renamed);
		}
		class AnonymousClassIDirectedGraphVertexConsumer : IDirectedGraphVertexConsumer
		{
			public virtual void  consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
			{
				System.Console.Out.WriteLine("> " + directedGraphVertex.ToString());
			}
			private DataModelTransitoryPersistentGuardianFirstAdjacentPrintingVisitor enclosingInstance;
			public DataModelTransitoryPersistentGuardianFirstAdjacentPrintingVisitor Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public AnonymousClassIDirectedGraphVertexConsumer(DataModelTransitoryPersistentGuardianFirstAdjacentPrintingVisitor enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DataModelTransitoryPersistentGuardianFirstAdjacentPrintingVisitor enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
	}
}
