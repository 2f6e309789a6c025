namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IRelationshipInteraction.
	/// </summary>
	public interface IRelationshipInteraction : IElementInteraction, IInteraction
	{
    /// <summary> Comment. </summary>
    string Comment
    {
      get;
      set;
    }
    string ChildRole
    {
      get;
      set;
    }
    // string zero_or_one_or_more.
    string ChildCardinality
    {
      get;
      set;
    }
    // bool adding a new row. true , false.
    bool ChildInsertRestrict
    {
      get;
      set;
    }
    /// <summary>Delete rules.</summary>
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IRIRuleIterator DRIParentDeleteRules
    {
      get;
    }
    /// <summary>
    /// Lists the update rules that can be chosen for ParentUpdateRule.
    /// </summary>
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IRIRuleIterator DRIParentUpdateRules
    {
      get;
    }
    bool EnforceChildMultiplicityWithTrigger
    {
      get;
      set;
    }
    // Keys
    IKeyConstraintInteraction ForeignConstraint
    {
      get;
    }
    bool Identifying
    {
      get;
      set;
    }
    /// <summary>
    /// Holds one of the ParentCardinality_Fields values.
    /// </summary>
    int ParentCardinality
    {
      get;
      set;
    }
    string ParentRole
    {
      get;
      set;
    }
    /// <summary>
    /// Holds a ParentRule_Fields value.
    /// </summary>
    int ParentUpdateRule
    {
      get;
      set;
    }
    int ParentDeleteRule
    {
      get;
      set;
    }
    IKeyConstraintInteraction ParentConstraint
    {
      get;
      set;
    }
    /// <summary>
    /// Holds one of the RIMethod_Fields values.
    /// </summary>
    int RIMethod
    {
      get;
      set;
    }
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IKeyConstraintIterator UniqueConstraints
    {
      get;
    }
    bool abort();
    bool commit();
    string getName();
    void setName(string Name);
    int queryMaxNameLength();
    int queryMaxCommentLength();
    // To be used as the Child or Parent of the relationship
    ITableInteraction getChild();
    // To be used as the Child or Parent of the relationship
    ITableInteraction getParent();
    /// <summary>
    /// Returns an int result, unlike the bool returned by commit.
    /// </summary>
    int edit();
    bool isParent(ITableInteraction table);
    bool isChild(ITableInteraction table);
    // Policy Methods.
    bool queryEnableDRIParentDelete();
    /// <summary>
    /// Check this before using ParentConstraint.
    /// </summary>
    bool hasParentConstraint();
  }

  public struct ParentCardinality_Fields
  {
    public const int zeroOrOne = 1;
    public const int exactlyOne = 2;
  }

  /// <summary>
  /// The values 0, 2 and 4 leave gaps, so do not assume they are consecutive.
  /// </summary>
  public struct RIMethod_Fields
  {
    public const int noRI = 0;
    public const int declaritiveRI = 2;
    public const int triggerRI = 4;
  }
}
