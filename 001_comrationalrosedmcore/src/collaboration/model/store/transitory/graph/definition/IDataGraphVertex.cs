namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	// Note that the data qualifier in this type name is meant to indicate a particular
	// class of graph vertices, and is not related to the data methods (or accessors)
	// it declares:
	public interface IDataGraphVertex:IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, IDirectedGraphVertex, IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollection DataCollection
		{
			get;
			
		}

		/// <summary>
		/// updateState states how the write is recorded in the vertex state. Each getter reads back
		/// only what its matching typed setter stored under the same identifier.
		/// </summary>
		void setStringData(string identifierPositionName, string stringValue, sbyte updateState);
		string getStringData(string identifierPositionName);

		void setByteData(string identifierPositionName, sbyte byteValue, sbyte updateState);
		sbyte getByteData(string identifierPositionName);

		void setIntegerData(string identifierPositionName, int integerValue, sbyte updateState);
		int getIntegerData(string identifierPositionName);

		void setBooleanData(string identifierPositionName, bool booleanValue, sbyte updateState);
		bool getBooleanData(string identifierPositionName);

		void enumerateDataNameValuePairs(com.rational.rose.dm.core.collaboration.model.core.data.storage.IStringPairConsumer stringPairConsumer);

		void enumerateDataNames(com.rational.rose.dm.core.collaboration.model.core.data.storage.IStringConsumer stringConsumer);

		/// <summary>
		/// Compares which data attributes the two vertices hold, not their values.
		/// </summary>
		bool hasSameDataAttributesAs(IDataGraphVertex dataGraphVertex);

		bool hasDataChanged();

		bool hasDataAttributeChanged(string identifierPositionName);

		/// <param name="otherDataGraphVertex">
		/// An IDataGraphVertex object that has a data attribute set greater than or
		/// equal to the vertex upon which this method is invoked.
		/// </param>
		void copyDataAttributesFrom(IDataGraphVertex otherDataGraphVertex);

		/// <summary>
		/// resetInitialState and commitInitialState control what hasDataChanged and
		/// hasDataAttributeChanged are measured against.
		/// </summary>
		void resetInitialState();

		void commitInitialState();
	}
}
