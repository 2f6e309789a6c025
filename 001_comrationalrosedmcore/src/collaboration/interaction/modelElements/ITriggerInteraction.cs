namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ITriggerInteraction.
	/// </summary>
	public interface ITriggerInteraction : IElementInteraction, IInteraction
	{
    // Override methods from IInteraction
    bool abort();
    bool commit();
    // Override methods from IElementInteraction
    string getName();
    void setName(string Name);
    int queryMaxNameLength();
    int queryMaxCommentLength();
    /// <summary>Comment associated with this element.</summary>
    string Comment
    {
      get;
      set;
    }
    /// <summary>Trigger actionbody.</summary>
    string ActionBody
    {
      get;
      set;
    }
    /// <summary>Whether or not the trigger is associated with the delete event.</summary>
    bool DeleteEvent
    {
      get;
      set;
    }
    /// <summary>Whether or not the trigger is associated with the insert event.</summary>
    bool InsertEvent
    {
      get;
      set;
    }
    /// <summary>Referenced table old and new rows. correlation-name OLD AS table-name NEW AS table-name.</summary>
    string ReferencePart
    {
      get;
      set;
    }
    /// <summary>
    /// Table, View and Entity expose the owning object; which one is set depends on the owner's
    /// kind.
    /// </summary>
    ITableInteraction Table
    {
      get;
    }
    IViewInteraction View
    {
      get;
    }
    IEntityInteraction Entity
    {
      get;
    }
    /// <summary>After or before.</summary>
    int TriggerType
    {
      // Holds whether the trigger fires before or after the event.
      get;
      set;
    }

    /// <summary>Whether or not the trigger is associated with the update event.</summary>
    bool UpdateEvent
    {
      get;
      set;
    }

    /// <summary>
    /// Write-only; read it back through GetRefOldTable. The same pattern applies to the next three
    /// and to WhenClause.
    /// </summary>
    string RefOldTable
    {
      set;
    }
    string RefNewTable
    {
      set;
    }

    string RefOldRow
    {
      set;
    }
    string RefNewRow
    {
      set;
    }

    string WhenClause
    {
      set;
    }
    bool IsRow();
    /// <summary>
    /// Chooses between row-level and statement-level firing; read it back with IsRow.
    /// </summary>
    void setIsRow(bool isRow);
    string GetRefOldTable();
    string GetRefNewTable();
    string GetRefOldRow();
    string GetRefNewRow();
    string GetWhenClause();
    // Columns for update event.
    bool addToUpdateKeyList(IEntityColumnInteraction columnInteraction);
    bool removeFromUpdateKeyList(IEntityColumnInteraction columnInteraction);
    bool isUpdateColumn(IEntityColumnInteraction columnInteraction);
    // Policy methods
    bool queryEnableActionBody();
    bool queryEnableDelete();
    bool queryEnableRename();
    bool queryEnableTriggerEvent();
    bool queryEnableTriggerTypes();
	  int queryMaxActionBodyLength();
    /// <summary>
    /// Sets the limit on the length of ReferencePart.
    /// </summary>
    int queryMaxReferencePartLength();
	}
}
