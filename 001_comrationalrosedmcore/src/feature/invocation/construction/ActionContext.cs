/*
 * Holds the entity type and operation that an invocation targets, plus extra invocation info. The
 * two has-methods test which kind that info is; the previous owner is readable only for
 * context-changed info.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	using com.rational.rose.dm.core.engine;

    /// <summary>
    /// A context for the invocation of a feature executive.
    /// </summary>
    public class ActionContext : IActionContext
	{
		public virtual int ActionEntityType
		{
			get
			{
				return actionEntityType;
			}
		}

		public virtual int ActionEntityOperation
		{
			get
			{
				return actionEntityOperation;
			}
		}

		/// <summary>
		/// Casts the stored info to IContextChanged. Other info throws InvalidCastException, and
		/// null info throws NullReferenceException, so check hasEntityContextChanged first.
		/// </summary>
		public virtual object ContextChangedOwner
		{
			get
			{
				return ((IContextChanged) additionalInvocationInfo).PreviousContext;
			}
		}

		private int actionEntityType;
		private int actionEntityOperation;
		private IAdditionalInvocationInfo additionalInvocationInfo;

		public ActionContext(int actionEntityType, int actionEntityOperation, IAdditionalInvocationInfo additionalInvocationInfo)
		{
			this.actionEntityType = actionEntityType;
			this.actionEntityOperation = actionEntityOperation;
			this.additionalInvocationInfo = additionalInvocationInfo;
		}


		public virtual bool hasEntityContextChanged()
		{

			return additionalInvocationInfo is IContextChanged;
		}

		public virtual bool hasEntityEndpointChanged()
		{

			return additionalInvocationInfo is IEndPointChanged;
		}
	}
}
