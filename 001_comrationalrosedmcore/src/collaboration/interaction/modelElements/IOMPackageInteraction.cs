namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IOMPackageInteraction.
	/// </summary>
	public interface IOMPackageInteraction : IElementInteraction, IInteraction
	{
		/// <summary>Comment associated with this element.</summary>
		string Comment
		{
			// Its length limit is given by queryMaxCommentLength.
			get;
			set;
		}
		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
	}
}
