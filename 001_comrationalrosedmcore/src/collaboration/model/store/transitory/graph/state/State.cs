/*
 * Base for vertex states. Every flag defaults to false except Existent, which defaults to true.
 * Each subclass overrides its own flag and supplies StateVal.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	
	public abstract class State:IState
	{
		public virtual bool Added
		{
			get
			{
				return false;
			}
		}
		public virtual bool Initial
		{
			get
			{
				return false;
			}
		}
		public virtual bool Modified
		{
			get
			{
				return false;
			}
		}
		public virtual bool Removed
		{
			get
			{
				return false;
			}
		}
		public virtual bool Void
		{
			get
			{
				return false;
			}
		}
		public virtual bool Existent
		{
			get
			{
				return true;
			}
		}
		public abstract sbyte StateVal
		{
			get;
			
		}
	}
}
