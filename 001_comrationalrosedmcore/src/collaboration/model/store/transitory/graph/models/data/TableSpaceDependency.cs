/*
 * Models a dependency from a TableSpace (the client) to a Database (the supplier) as an element of
 * the data model graph. The constructor passes both vertices and the client's data model to the
 * base class under an empty name, and keeps typed references that Client and Supplier return.
 * Every name and short-name check accepts, and the name-map hooks report success without touching
 * a map, so naming this element never conflicts. Both visitor entry points dispatch straight to
 * the visit overload for this type.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data {
	using System;
	
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
	
	public class TableSpaceDependency : AbstractDataModelElement, ITableSpaceDependency {

		private const string DEFAULT_NAME = "";

		private Database supplier;
		private TableSpace client;

		public virtual ITableSpace Client {
			get {
				return client;
			}
		}

		public virtual IDatabase Supplier {
			get {
				return supplier;
			}
		}
		
		/// <summary>
		/// client must be non-null because getDataModel is called on it before any field is set;
		/// both arguments are cast to DataGraphVertex for the base class.
		/// </summary>
		internal TableSpaceDependency(TableSpace client, Database supplier) : base(DEFAULT_NAME, client.getDataModel(), (DataGraphVertex)client, (DataGraphVertex)supplier) {
			this.supplier = supplier;
			this.client = client;
		}
		
		public override bool canChangeNameTo(String newName) {
			return true;
		}
		
		public override void nameChange(String originalName, String newName) {
		}
		

		/// <summary>
		/// Only the comment is copied to the target; client and supplier are not transferred.
		/// </summary>
		public virtual void transferState(ITableSpaceDependency dependency) {
			dependency.setComment(getComment());
		}


		public override void acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor) {
			dataModelVisitor.visit(this);
		}
		
		public override void accept(IDataModelDependentFirstVisitor dataModelVisitor) {
			dataModelVisitor.visit(this);
		}


		// Helpers

		internal override bool queryThisNameLengthValid(String name) {
			return true;
		}
		
		internal override bool canChangeShortennameTo(String shortname) {
			return true;
		}
		
		internal override bool removeSQLNameFromNameMap() {
			return true;
		}

		internal override bool addSQLNameToNameMap(String shortenName, String name) {
			return true;
		}
		
	}
}
