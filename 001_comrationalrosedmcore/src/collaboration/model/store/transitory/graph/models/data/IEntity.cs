using System;

using com.rational.rose.dm.core.collaboration.model.core.data.definition;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>
    /// An entity is either a table or a view and is owned by a schema. Columns and triggers are
    /// keyed by name, and the add methods keep those names unique.
    /// </summary>
    public interface IEntity : ISchemaOwnedObject, IOwningPackageCreator
    {
	    //
	    // Create reference to the immutable shortenNameMap property.
	    //
        NameHashMap ShortenNameMap { get; }


	    //
        // Test to query the owning entity to determine if it currently includes a column with the
        // specified column name.  If the owning entity includes a column with the same name, then
        // the method returns <code>true</code>.  Otherwise, the method returns false.
	    //
	    bool containsColumn(string columnName);


	    //
        // Pass the <code>IColumn</code>s in the owning entity into the <code>IColumnConsumer</code>
        // specified.
	    //
	    void enumerateColumns(IColumnConsumer columnConsumer);


	    //
        // Pass the <code>IColumn</code>s in the owning entity into the <code>IColumnConsumer</code>
        // specified.  The method walks all of the state variables to find all of the columns independent
        // of their state.
	    //
	    void enumerateColumnsWithAllState(IColumnConsumer columnConsumer);


	    //
        // Query the owning entity to return an <code>IColumn</code> that has the specified column name.
        // When the owning entity does not contain an <code>IColumn</code> that has the same column name
        // as the argument <code>columnName</code>, then this method returns null.
	    //
	    IColumn getColumn(string columnName);


	    //
	    // Test if the entity is a form of a table.
	    //
	    bool isTable();


	    //
	    // Test if the entity is a form of a view.
	    //
	    bool isView();


	    //
        // Query the owning entity to obtain an array of the strings associated with the column constraint
        // type enumeration.  Each string is either the constant for the DBMS literal that represents it or
        // a simple String representation of the internal enum literal.
	    //
        string[] queryAvailableConstraintTypeNames();


        //
        // Query the owning entity to obtain the string associated with the column constraint type
        // enumeration.  The string is either the constant for the DBMS literal that represents it or a
        // simple translation of the internal literal.  This method throws a NullPointerException
        // exception when the <code>columnType</code> argument is null.
        //
        string queryConstraintTypeName(sbyte constraintType);


        //
        // Query to remove the corresponding column from this owning entity.
        //
	    IColumn removeColumn(string columnName);


	    //
        // Test to query the owning entity to determine if it currently includes a trigger (new or old)
        // with the specified trigger name.
	    //
        bool containsTrigger(string triggerName);


        //
        // Query the owning entity to create a new unique name for a trigger.
        //
        string createTriggerName();


	    //
        // Pass the <code>ITrigger</code>s in the owning entity into the <code>ITriggerConsumer</code>
        // specified.
	    //
	    void enumerateTriggers(ITriggerConsumer triggerConsumer);


	    //
        // Query the owning entity to return an <code>ITrigger</code> that has the specified trigger name.
        // When the owning entity does not contain an <code>ITrigger</code>, either by virtue that the
        // owning entity is a table or the owning entity simply does not contain the trigger within the
        // context of the collection for the owning entity, then the method returns null.
	    //
        ITrigger getTrigger(string triggerName);


        //
        // Query the owning entity to remove the corresponding trigger from this owning entity.
        //
        ITrigger removeTrigger(string triggerName);


        //
        // Query the owning entity to add a new trigger into the owning entity using the identical name as
        // the source trigger.  This method throws a UniqueIdentityInUseException exception when another
        // trigger with the unique identity is already assigned to an owning entity.
        //
        ITrigger addTriggerLike(ITrigger trigger);


        //
        // Query the owning entity to add a new trigger into the owning entity with a synthesized name.
        //
        ITrigger addTrigger();


        //
        // Query the owning entity to add a new trigger (new or old) with the specified trigger name into
        // the owning entity.  The method guarantees that a trigger with the same name is not defined.
        //
        ITrigger addTrigger(string triggerName);


        //
        // Query the owning entity to add a new trigger (new or old) with the specified trigger name and
        // using the unique identity into the owning entity.  The method guarantees that a trigger with
        // the same name and with the same type (new or old) is not defined.  The method also throws a
        // UniqueIdentityInUseException exception when another trigger with the unique identity is already
        // assigned to an owning entity.
        //
        ITrigger addTrigger(string triggerName, IUniqueIdentity uniqueIdentity);
    }
}
