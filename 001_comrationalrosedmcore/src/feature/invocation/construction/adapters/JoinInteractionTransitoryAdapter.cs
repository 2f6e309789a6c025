/*
 * Adapts a join inside a view to the join interaction interface. Left and right elements accept
 * either a plain element name or the expression of another join in the same view; for an
 * expression, the stored element is the name of the join that has it. Both checks walk the owning
 * view's joins through callback consumers, which write their result into a shared MutableBoolean
 * or MutableString and compare expressions without regard to case. The join type is exposed as an
 * int but stored as an sbyte, and the available types are offered as the codes 0 to 2.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	using System;
	using IJoin = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin;
	using IJoinConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoinConsumer;
	using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
	using JoinElementIterator = com.rational.rose.dm.core.feature.invocation.construction.iterators.JoinElementIterator;
	using JoinTypeIterator = com.rational.rose.dm.core.feature.invocation.construction.iterators.JoinTypeIterator;
	using IJoinInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IJoinInteraction;
	using IJoinElementIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinElementIterator;
	using IJoinTypeIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinTypeIterator;
	using IViewInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction;
	using MutableBoolean = com.rational.rose.dm.util.MutableBoolean;
	using MutableString = com.rational.rose.dm.util.MutableString;

	/*
	 * Supports the left and right elements as nested joins
	 */
	public class JoinInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, IJoinInteraction
	{
		public virtual string LeftElement
		{
			get
			{
				return Join.ElementA;
			}

			set
			{
				// Setting a side walks the view's joins up to twice: once to test for a nested
				// expression, then again to fetch that join's name. A null value throws
				// NullReferenceException inside the consumer as soon as the view has any join.
				if (isNestedJoin(value))
				{
					Join.ElementA = getParentJoin(value);
				}
				else
				{
					Join.ElementA = value;
				}
			}

		}

		public virtual string RightElement
		{
			get
			{
				return Join.ElementB;
			}

			set
			{
				if (isNestedJoin(value))
				{
					Join.ElementB = getParentJoin(value);
				}
				else
				{
					Join.ElementB = value;
				}
			}

		}

		public virtual string Condition
		{
			get
			{
				return Join.Condition;
			}

			set
			{
				Join.Condition = value;
			}

		}
		public virtual int JoinType
		{
			get
			{
				return Join.JoinType;
			}

			set
			{
				// The int is narrowed to sbyte. In an unchecked context, values outside -128 to
				// 127 wrap; for example, 200 becomes -56.
				Join.JoinType = (sbyte) value;
			}

		}
        
		private IViewInteraction View
		{
			get
			{
				// Each access wraps the owning view in a new adapter, so
				// queryAvailableJoinElements receives a fresh one on every call.
				return createViewInteractionTransitoryAdapter(Join.OwningView);
			}

		}

		private IJoin Join
		{
			get
			{
				return (IJoin) this.abstractDataModelElement;
			}

		}

		public JoinInteractionTransitoryAdapter(IJoin join, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(join, advisor, userInteractionConnection)
		{
		}
        
		public virtual IJoinElementIterator queryAvailableJoinElements()
		{
			IJoinElementIterator iterator = new JoinElementIterator(View, Join, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			return iterator;
		}
        
		public virtual IJoinTypeIterator queryAvailableJoinTypies()
		{			
			System.Collections.ArrayList enumArray = new System.Collections.ArrayList(10);
            
			// Offers the join type codes 0, 1 and 2, boxed as sbyte to match the type stored by
			// the JoinType setter.
			for (int i = 0; i < 3; i++)
			{
				enumArray.Add((sbyte) i);
			}
            
			return new JoinTypeIterator((System.Collections.IEnumerator)enumArray.GetEnumerator());
		}

		private ViewInteractionTransitoryAdapter createViewInteractionTransitoryAdapter(IView view)
		{
			return new ViewInteractionTransitoryAdapter(view, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		/*
		 * determine if a join is a nested join
		 */
		private bool isNestedJoin(string joinExpression)
		{
			// The flag starts false, and the consumer only ever sets it true, so a single matching
			// join in the view is enough.
			MutableBoolean nestedJoin = new MutableBoolean(false);
            
			Join.OwningView.enumerateJoins(new NestedJoinConsumer(joinExpression, nestedJoin, this));
            
			return nestedJoin.True;
		}

		/// <summary>
		/// Callback passed to the view's join enumeration. It raises the shared flag when a join's
		/// expression equals the searched one, ignoring case.
		/// </summary>
		private class NestedJoinConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoinConsumer
		{
			public NestedJoinConsumer(string joinExpression, com.rational.rose.dm.util.MutableBoolean nestedJoin, JoinInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(joinExpression, nestedJoin, enclosingInstance);
			}
			private void  InitBlock(string joinExpression, com.rational.rose.dm.util.MutableBoolean nestedJoin, JoinInteractionTransitoryAdapter enclosingInstance)
			{
				this.joinExpression = joinExpression;
				this.nestedJoin = nestedJoin;
				this.enclosingInstance = enclosingInstance;
			}
			private JoinInteractionTransitoryAdapter enclosingInstance;
			public JoinInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private string joinExpression;
			private MutableBoolean nestedJoin;
			public virtual void  consumeJoin(IJoin join)
			{				
				// Both sides are upper-cased before comparing, so case differences do not matter.
				// A join with a null expression throws here.
				if (join.JoinExpression.ToUpper().Equals(joinExpression.ToUpper()))
				{
					nestedJoin.setAsTrue();
				}
			}			
		}


		/// <summary>
		/// Callback passed to the view's join enumeration. It records the name of the join whose
		/// expression matches the searched one, ignoring case.
		/// </summary>
		private class ParentJoinNameConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoinConsumer
		{
			public ParentJoinNameConsumer(string joinExpression, com.rational.rose.dm.util.MutableString parentJoinName, JoinInteractionTransitoryAdapter enclosingInstance)
			{
				InitBlock(joinExpression, parentJoinName, enclosingInstance);
			}
			private void  InitBlock(string joinExpression, com.rational.rose.dm.util.MutableString parentJoinName, JoinInteractionTransitoryAdapter enclosingInstance)
			{
				this.joinExpression = joinExpression;
				this.parentJoinName = parentJoinName;
				this.enclosingInstance = enclosingInstance;
			}
			private JoinInteractionTransitoryAdapter enclosingInstance;
			public JoinInteractionTransitoryAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private string joinExpression;
			private MutableString parentJoinName;
			public virtual void  consumeJoin(IJoin join)
			{
				if (join.JoinExpression.ToUpper().Equals(joinExpression.ToUpper()))
				{
					// Each match overwrites the stored name, so if several joins share an
					// expression, the last one enumerated wins.
					parentJoinName.set_Renamed(join.getName());
				}			
			}						
		}
		/*
		 * determine the parent join for left and right joins
		 */
		private string getParentJoin(string joinExpression)
		{
			// Callers reach this only after isNestedJoin has found the same expression in the same
			// view, so a match is expected to overwrite the empty starting value.
			MutableString parentJoinName = new MutableString("");
            
			Join.OwningView.enumerateJoins(new ParentJoinNameConsumer(joinExpression, parentJoinName, this));
            
			return parentJoinName.ToString();
		}
	}
}
