namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	/// <summary>
	/// ITransactionIdentity provides a means of supporting a two-phase commit process.  The data is expected to be
	/// stored in a physical storage location in the first phase - client state is directed for commit or abort after
	/// the first phase.  Clients can actually perform heirarchical commit/abort state changes (like MTS).  At issue
	/// too is maintaining happy state in the system itself - clients will be unable to directly change the
	/// ITransactionIdentity (state) in the chain because this interface does not provide direct means to supporting
	/// changing state.
	/// </summary>
	public interface ITransactionIdentity
	{
		void setTransactionIdentifier(string transactionIdentifier);
		string getTransactionIdentifier();
		void setTransactionStatus(sbyte transactionStatus);
		sbyte getTransactionStatus();
		bool isTransactionRealized();
		/// <summary>
		/// markForCommit and markForAbort return an ITransactionIdentity instead of void, so calls
		/// can be chained.
		/// </summary>
		ITransactionIdentity markForCommit();
		ITransactionIdentity markForAbort();
		bool isMarkedForAction();
		bool isMarkedForCommit();
		bool isMarkedForAbort();
		/// <summary>
		/// Both copy methods take another identity as the source, so state passes between
		/// identities without going through the setters.
		/// </summary>
		void copyTransactionIdentityFrom(ITransactionIdentity transactionIdentity);
		void copyTransactionIdentifierFrom(ITransactionIdentity transactionIdentity);
	}
}
