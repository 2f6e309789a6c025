/*
 * Holds an ordered list of key constraints and answers whether it contains existent primary,
 * foreign, unique or non-composite unique key constraints. Each such query builds a fresh finder
 * consumer and runs it through enumerateExistent, which wraps the finder in a filter that forwards
 * only constraints whose Existent flag is set. The query then asks the finder what it saw. A
 * finder records the last matching constraint and a count of matches, so one scan answers both
 * "any" and "more than one". Nothing is cached: every query rescans the whole list in index order.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class KeyConstraintList:com.rational.rose.dm.util.collections.AbstractVector
	{
		/// <summary>
		/// Index read by firstElement, so the list must hold at least one element before
		/// firstElement is called.
		/// </summary>
		private const int FIRST_ELEMENT_INDICE = 0;
		
		internal virtual void  addElement(KeyConstraint keyConstraint)
		{
			vector.Add(keyConstraint);
		}
		
		internal virtual void  removeElement(KeyConstraint keyConstraint)
		{
			SupportClass.VectorRemoveElement(vector, keyConstraint);
		}
		
		internal virtual KeyConstraint elementAt(int index)
		{
			// Casts the stored object back to KeyConstraint; elements added through addElement are
			// KeyConstraint.
			return (KeyConstraint) vector[index];
		}
		
		internal virtual KeyConstraint firstElement()
		{
			return elementAt(FIRST_ELEMENT_INDICE);
		}
		
		/// <summary>
		/// Constraints that are not existent stay in the list but are skipped, because the caller's
		/// consumer is wrapped in the filtering adapter below.
		/// </summary>
		public virtual void  enumerateExistent(IKeyConstraintConsumer keyConstraintConsumer)
		{
			enumerate(new AnonymousClassIKeyConstraintConsumer(keyConstraintConsumer, this));
		}
		
		/// <summary>
		/// Visits every element, existent or not, in index order; the loop rereads vector.Count on
		/// each pass, so a consumer that adds or removes elements changes how far the walk goes.
		/// </summary>
		public virtual void  enumerate(IKeyConstraintConsumer keyConstraintConsumer)
		{
			for (int i = 0; i < vector.Count; i++)
			{
				keyConstraintConsumer.consumeKeyConstraint((KeyConstraint) vector[i]);
			}
		}
		
		/// <summary>
		/// True when some existent constraint is unique and also reports a non-composite key, as
		/// judged by the constraint itself.
		/// </summary>
		public virtual bool containsNonCompositeUniqueKeyConstraint()
		{
			return getFindNonCompositeUniqueKeyConstraint().foundKeyConstraint();
		}
		
		public virtual bool containsUniqueKeyConstraint()
		{
			return getFindUniqueKeyConstraint().foundKeyConstraint();
		}
		
		public virtual bool containsPrimaryKeyConstraint()
		{
			return getFindPrimaryKeyConstraint().foundKeyConstraint();
		}
		
		public virtual bool containsForeignKeyConstraint()
		{
			return getFindForeignKeyConstraint().foundKeyConstraint();
		}
		
		/// <summary>
		/// Counts every existent foreign key instead of stopping at the first: with two existent
		/// foreign keys the count is 2 and the result is true, with one the count is 1 and the
		/// result is false.
		/// </summary>
		public virtual bool containsMultipleForeignKeyConstraints()
		{
			return getFindForeignKeyConstraint().NumberOfTimesConditionIsMet > 1;
		}
		
		/// <summary>
		/// Each getFind helper creates a new finder, so its count starts at zero; the list is
		/// passed in only to back the Enclosing_Instance property.
		/// </summary>
		private FindNonCompositeUniqueKeyConstraint getFindNonCompositeUniqueKeyConstraint()
		{
			FindNonCompositeUniqueKeyConstraint findNonCompositeUniqueKeyConstraint = new FindNonCompositeUniqueKeyConstraint(this);
			enumerateExistent(findNonCompositeUniqueKeyConstraint);
			return findNonCompositeUniqueKeyConstraint;
		}
		
		private FindPrimaryKeyConstraint getFindPrimaryKeyConstraint()
		{
			FindPrimaryKeyConstraint findPrimaryKeyConstraint = new FindPrimaryKeyConstraint(this);
			enumerateExistent(findPrimaryKeyConstraint);
			return findPrimaryKeyConstraint;
		}
		
		private FindUniqueKeyConstraint getFindUniqueKeyConstraint()
		{
			FindUniqueKeyConstraint findUniqueKeyConstraint = new FindUniqueKeyConstraint(this);
			enumerateExistent(findUniqueKeyConstraint);
			return findUniqueKeyConstraint;
		}
		
		private FindForeignKeyConstraint getFindForeignKeyConstraint()
		{
			FindForeignKeyConstraint findForeignKeyConstraint = new FindForeignKeyConstraint(this);
			enumerateExistent(findForeignKeyConstraint);
			return findForeignKeyConstraint;
		}
		
		/// <summary>
		/// Filter that forwards a constraint to the wrapped consumer only when that constraint
		/// reports Existent.
		/// </summary>
		private class AnonymousClassIKeyConstraintConsumer : IKeyConstraintConsumer
		{
			public AnonymousClassIKeyConstraintConsumer(IKeyConstraintConsumer keyConstraintConsumer, KeyConstraintList enclosingInstance)
			{
				InitBlock(keyConstraintConsumer, enclosingInstance);
			}
			private void  InitBlock(IKeyConstraintConsumer keyConstraintConsumer, KeyConstraintList enclosingInstance)
			{
				this.keyConstraintConsumer = keyConstraintConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			private IKeyConstraintConsumer keyConstraintConsumer;
			private KeyConstraintList enclosingInstance;
			public KeyConstraintList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				if (keyConstraint.Existent)
				{
					keyConstraintConsumer.consumeKeyConstraint(keyConstraint);
				}
			}
		}
		
		/// <summary>
		/// Base for the finders: subclasses supply conditionMet, and this class keeps the last
		/// matching constraint and how many constraints matched.
		/// </summary>
		private abstract class FindKeyConstraint:IKeyConstraintConsumer
		{
			virtual internal IKeyConstraint KeyConstraint
			{
				get
				{
					return keyConstraint;
				}
				
			}
			virtual internal short NumberOfTimesConditionIsMet
			{
				get
				{
					return numberOfTimesConditionIsMet;
				}
				
			}
			internal abstract bool conditionMet(IKeyConstraint keyConstraint);
			
			private short numberOfTimesConditionIsMet;
			private IKeyConstraint keyConstraint;
			
			/// <summary>
			/// A later match overwrites keyConstraint, so KeyConstraint holds the last match in
			/// enumeration order while the counter keeps growing.
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				if (conditionMet(keyConstraint))
				{
					this.keyConstraint = keyConstraint;
					numberOfTimesConditionIsMet++;
				}
			}
			
			/// <summary>
			/// True once any constraint has matched, since keyConstraint starts null and is only
			/// ever set to a matching constraint.
			/// </summary>
			internal virtual bool foundKeyConstraint()
			{
				return !(keyConstraint == null);
			}
		}
		
		private class FindNonCompositeUniqueKeyConstraint:FindKeyConstraint
		{
			public FindNonCompositeUniqueKeyConstraint(KeyConstraintList enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(KeyConstraintList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private KeyConstraintList enclosingInstance;
			public KeyConstraintList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Both checks must pass, so a unique constraint whose key is composite is not counted.
			/// </summary>
			internal override bool conditionMet(IKeyConstraint keyConstraint)
			{
				return (keyConstraint.isUniqueKeyConstraint() && keyConstraint.hasNonCompositeKey());
			}
		}
		
		private class FindPrimaryKeyConstraint:FindKeyConstraint
		{
			public FindPrimaryKeyConstraint(KeyConstraintList enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(KeyConstraintList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private KeyConstraintList enclosingInstance;
			public KeyConstraintList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			internal override bool conditionMet(IKeyConstraint keyConstraint)
			{
				return keyConstraint.isPrimaryKeyConstraint();
			}
		}
		
		private class FindUniqueKeyConstraint:FindKeyConstraint
		{
			public FindUniqueKeyConstraint(KeyConstraintList enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(KeyConstraintList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private KeyConstraintList enclosingInstance;
			public KeyConstraintList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			internal override bool conditionMet(IKeyConstraint keyConstraint)
			{
				return keyConstraint.isUniqueKeyConstraint();
			}
		}
		
		private class FindForeignKeyConstraint:FindKeyConstraint
		{
			public FindForeignKeyConstraint(KeyConstraintList enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(KeyConstraintList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private KeyConstraintList enclosingInstance;
			public KeyConstraintList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			internal override bool conditionMet(IKeyConstraint keyConstraint)
			{
				return keyConstraint.isForeignKeyConstraint();
			}
		}
	}
}
