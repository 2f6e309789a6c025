/*
 * Builds target interactions either from the supported database type names of a database, creating
 * one Target per name, or from an enumerable source through a callback consumer. next wraps the
 * current target in an adapter. hasMore advances the enumerator and must be called before each
 * next.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using com.rational.rose.dm.core.feature.services.engineering;
	using System;
	using System.Collections;
	
	public class TargetIterator : ITargetIterator, IElementIterator
	{
		private IEnumerator m_targetEnumeration = null;

		/// <summary>
		/// Keeps its own list of reported targets. The iterator reads that list through Targets
		/// once enumeration is done.
		/// </summary>
		private class TargetConsumer:ITargetConsumer
		{
			private void  InitBlock(TargetIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				targets = new ArrayList(10);
			}
			public TargetIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private TargetIterator enclosingInstance;
			
			public TargetConsumer(TargetIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private ArrayList targets;
			virtual public ArrayList Targets
			{
				get
				{
					return targets;
				}
				
			}
			virtual public void  consumeTarget(ITarget target)
			{
                targets.Add(target);
			}
		}
		
		public TargetIterator(IDatabase database)
		{
            string[] names;
            ArrayList vTargets;
            int i;

            // For example, three returned names give three Target objects, in the same order.
            names = database.querySupportedDatabaseTypeNames();
            vTargets = new ArrayList(10);

            for (i = 0; i < names.Length; i++)
                vTargets.Add(new Target(names[i]));

            m_targetEnumeration = vTargets.GetEnumerator();
		}
		
		public TargetIterator(ITargetEnumerable targetEnumerable)
		{
			TargetIterator.TargetConsumer aTargetConsumer = new TargetIterator.TargetConsumer(this);
			
			// There is no try block, so an exception from the source escapes the constructor.
			targetEnumerable.enumerate(aTargetConsumer);
			m_targetEnumeration = aTargetConsumer.Targets.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_targetEnumeration.MoveNext();
		}
		
		public virtual ITargetInteraction next()
		{
            try
            {
                ITarget targets = (ITarget)m_targetEnumeration.Current;
                // A new adapter is created each time, even when the same target is read again.
                return new TargetInteractionAdapter(targets);
            }
            catch (ArgumentOutOfRangeException e)
            {
                // Prints the exception before returning null; other exception types propagate.
                Console.WriteLine(((Exception)e).ToString());
                return null;
            }
		}
	}
}
