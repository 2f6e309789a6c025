/*
 * Identifier plus lifecycle status for one transaction. Status values are ordered 0 unrealized, 1
 * realized, 2 marked for commit and 3 marked for abort, and the query methods compare against that
 * order. Equality and hashing use only the identifier, so instances can serve as Hashtable keys,
 * as in TransactionRootMap.
 */
using System;
using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	public class TransactionIdentity : ITransactionIdentity
	{
		private const sbyte TRANSACTION_UNREALIZED = (sbyte) 0;
		private const sbyte TRANSACTION_REALIZED = (sbyte) 1;
		private const sbyte TRANSACTION_MARKED_FOR_COMMIT = (sbyte) 2;
		private const sbyte TRANSACTION_MARKED_FOR_ABORT = (sbyte) 3;
		private string transactionIdentifier;
		private sbyte transactionStatus;
		
		public TransactionIdentity()
		{
			// base.GetHashCode is Object's hash, not this class's override, which would throw here
			// because transactionIdentifier is still null. The identifier is that number as a
			// decimal string.
			transactionIdentifier = base.GetHashCode().ToString();
			transactionStatus = TRANSACTION_UNREALIZED;
		}
		public TransactionIdentity(ITransactionIdentity transactionIdentity)
		{
			copyTransactionIdentityFrom(transactionIdentity);
		}
		public TransactionIdentity(string transactionIdentifier)
		{
			// Goes through the setter, so the new instance starts realized (status 1) rather than
			// unrealized.
			setTransactionIdentifier(transactionIdentifier);
		}
		/// <summary>
		/// Stores the status as given, with no range check.
		/// </summary>
		public TransactionIdentity(string transactionIdentifier, sbyte transactionStatus)
		{
			this.transactionIdentifier = transactionIdentifier;
			this.transactionStatus = transactionStatus;
		}
		public virtual bool isTransactionRealized()
		{
			return transactionStatus > TRANSACTION_UNREALIZED;
		}
		public virtual string getTransactionIdentifier()
		{
			return transactionIdentifier;
		}
		public virtual void setTransactionIdentifier(string transactionIdentifier)
		{
			this.transactionIdentifier = transactionIdentifier;
			transactionStatus = TRANSACTION_REALIZED;
		}
		public virtual ITransactionIdentity markForCommit()
		{
			transactionStatus = TRANSACTION_MARKED_FOR_COMMIT;
			return this;
		}
		public virtual ITransactionIdentity markForAbort()
		{
			transactionStatus = TRANSACTION_MARKED_FOR_ABORT;
			return this;
		}
		public virtual bool isMarkedForCommit()
		{
			return transactionStatus == TRANSACTION_MARKED_FOR_COMMIT;
		}
		public virtual bool isMarkedForAbort()
		{
			return transactionStatus == TRANSACTION_MARKED_FOR_ABORT;
		}
		public virtual bool isMarkedForAction()
		{
			// True for both marked states, 2 and 3, and for any higher value set directly.
			return transactionStatus >= TRANSACTION_MARKED_FOR_COMMIT;
		}
		public virtual sbyte getTransactionStatus()
		{
			return transactionStatus;
		}
		/// <summary>
		/// Accepts any value. For example, status 5 makes isTransactionRealized and
		/// isMarkedForAction true, while isMarkedForCommit and isMarkedForAbort are both false.
		/// </summary>
		public virtual void setTransactionStatus(sbyte transactionStatus)
		{
			this.transactionStatus = transactionStatus;
		}
		public virtual void copyTransactionIdentityFrom(ITransactionIdentity transactionIdentity)
		{
			transactionIdentifier = transactionIdentity.getTransactionIdentifier();
			transactionStatus = transactionIdentity.getTransactionStatus();
		}
		/// <summary>
		/// Copies only the identifier; the current status is kept.
		/// </summary>
		public virtual void copyTransactionIdentifierFrom(ITransactionIdentity transactionIdentity)
		{
			transactionIdentifier = transactionIdentity.getTransactionIdentifier();
		}
		public override bool Equals(object object_Renamed)
		{
			// Status is ignored, so a commit-marked and an abort-marked identity with the same
			// identifier are equal. A null argument throws NullReferenceException, and a
			// non-ITransactionIdentity throws InvalidCastException.
			return getTransactionIdentifier().Equals(((ITransactionIdentity) object_Renamed).getTransactionIdentifier());
		}
		public override int GetHashCode()
		{
			// Changing the identifier while the instance is a Hashtable key changes its hash and
			// leaves the entry unreachable. A null identifier makes this throw.
			return transactionIdentifier.GetHashCode();
		}
	}
}
