namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
  using System;

	/// <summary>
	/// Summary description for IViewInteraction.
	/// </summary>
	public interface IViewInteraction : IEntityInteraction, IElementInteraction, IInteraction
	{
		bool Updateable
		{
			get;
			set;
		}
    /// <summary>
    /// Read through IsSnapshot and written through the write-only Snapshot.
    /// </summary>
    bool IsSnapshot
    {
      get;
    }
    bool Snapshot
    {
      set;
    }
    /// <summary>
    /// Holds one of the CheckOption_Fields values.
    /// </summary>
    int CheckOption
    {
      get;
      set;
    }
    /// <summary>
    /// Can be regenerated from members, columns, joins and WhereClause by buildSQLStatement.
    /// </summary>
    string SQL
    {
      get;
      set;
    }
    IDatabaseInteraction Database
    {
      get;
    }
    /// <summary>
    /// Show all schemas flag.
    /// </summary>
    bool ShowAllSchema
    {
      get;
      set;
    }
    /// <summary>Array of member of the view.</summary>
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IEntityIterator ViewMembers
    {
      get;
    }
    /// <summary>Where clause.</summary>
    string WhereClause
    {
      get;
      set;
    }
    /// <summary>Columns associated with this view.</summary>
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IViewColumnIterator ViewColumns
    {
      get;
    }
    /// <summary>Joins associated with this view.</summary>
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinIterator Joins
    {
      get;
    }
    /// <summary>
    /// Distinct keyword is to specify that the view does not administate a multiset of rows;
    /// therefore, there are no duplicate rows in a result table for distinctview.
    /// </summary>
    bool Distinct
    {
      get;
      set;
    }
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckOptionIterator queryAvailableCheckOptions();
		bool queryIsFromInfoAvailable();
		bool queryIsColumnInfoAvailable();
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator  querySchemasContainingAvailableEntities();
		/// <summary>
		/// Adds an entity to ViewMembers so its columns become available for importColumn.
		/// </summary>
		void addViewMember(IEntityInteraction ViewMember);
		void removeViewMember(IEntityInteraction ViewMember);
		IViewColumnInteraction addViewColumn();
		void removeViewColumn(IViewColumnInteraction ViewColumn);
		IJoinInteraction addJoin();
		void removeJoin(IJoinInteraction Join);
		void importColumn(IEntityColumnInteraction Column);
		/// <summary>
		/// Passes a dependency's rename on to the view so its references follow the new name.
		/// </summary>
		void dependencyNameChange(string originalName, string newName);
		void buildSQLStatement();
		/// <summary>
		/// Works like dependencyNameChange, but for the code name tied to one correlation name.
		/// </summary>
		void dependencyCodeNameChange(string correlationName, string originalCodeName, string newCodeName);
		bool queryNameLengthValid(string viewName);
		string getViewDepencyCodeName(string correlationName);
	}
}
