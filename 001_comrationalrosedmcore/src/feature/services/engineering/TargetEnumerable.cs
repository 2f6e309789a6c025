/*
 * Holds a fixed list of targets, built either from names or from given target objects, and passes
 * each one to a consumer in array order whenever enumerate is called.
 */
namespace com.rational.rose.dm.core.feature.services.engineering
{
	
	using System;
	using System.Collections;
	using ITarget = com.rational.rose.dm.core.feature.invocation.construction.ITarget;
	using ITargetConsumer = com.rational.rose.dm.core.feature.invocation.construction.ITargetConsumer;
	using ITargetEnumerable = com.rational.rose.dm.core.feature.invocation.construction.ITargetEnumerable;
	
	public class TargetEnumerable:ITargetEnumerable
	{
		private void  InitBlock()
		{
			targets = new ArrayList(10);
		}
		
		public TargetEnumerable(System.String[] targetNames)
		{
			InitBlock();
			// Each name is wrapped in a new Target; a null array throws when Length is read.
			for (System.Int32 i = 0; i < targetNames.Length; i++)
				targets.Add(new Target(targetNames[i]));
		}
		
		public TargetEnumerable(ITarget[] targets)
		{
			InitBlock();
			// The array is copied slot by slot, so later changes to its slots are not seen, but
			// the target objects themselves are shared.
			for (System.Int32 i = 0; i < targets.Length; i++)
				this.targets.Add(targets[i]);
		}
		
		public virtual void  enumerate(ITargetConsumer targetConsumer)
		{
			System.Collections.IEnumerator iter = targets.GetEnumerator();
			while (iter.MoveNext())
				targetConsumer.consumeTarget((ITarget)iter.Current);
		}
		private System.Collections.ArrayList targets;
	}
}
