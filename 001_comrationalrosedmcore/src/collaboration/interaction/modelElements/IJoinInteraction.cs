/*
 * Declares the editable form of a join between two view elements. It holds a name, a comment, the
 * left and right element names, a join type and a condition, along with commit or abort and
 * queries that list the allowed elements and join types.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IJoinInteraction.
	/// </summary>
	public interface IJoinInteraction : IElementInteraction, IInteraction
	{
    // Join properties.
    string Comment
    {
      get;
      set;
    }
    string LeftElement
    {
      get;
      set;
    }
    string RightElement
    {
      get;
      set;
    }
    /// <summary>
    /// Codes are defined in JoinType_Fields below: 0 is inner, 1 is left outer and 2 is right
    /// outer.
    /// </summary>
    int JoinType
    {
      get;
      set;
    }
    string Condition
    {
      get;
      set;
    }
    bool abort();
    bool commit();
    string getName();
    void setName(string Name);
    int queryMaxNameLength();
    int queryMaxCommentLength();
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinElementIterator queryAvailableJoinElements();
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinTypeIterator queryAvailableJoinTypies();
  }

  public struct JoinType_Fields
  {
		public const int innerJoin = 0;
		public const int leftOuterJoin = 1;
		public const int rightOuterJoin = 2;
  }
}
