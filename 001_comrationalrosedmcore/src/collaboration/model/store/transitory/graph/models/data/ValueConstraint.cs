/*
 * Abstract value constraint that records at construction whether it belongs to a domain or to a
 * table. It uses that flag to route name checks, name changes and removal either to the domain's
 * package or to the table and its schema. The domain branches cast this object to CheckConstraint,
 * so a domain-owned value constraint must be a CheckConstraint or those calls throw
 * InvalidCastException.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal abstract class ValueConstraint:Constraint, IValueConstraint
	{
		virtual public bool DomainConstraint
		{
			get
			{
				return isDomainConstraint;
			}
		}
		public abstract ITable OwningTable { get; }
		/// <summary>
		/// Each constructor sets this: false for a table owner and true for a domain owner;
		/// DomainConstraint reads it.
		/// </summary>
		public bool isDomainConstraint= false;
		
		internal ValueConstraint(System.String valueConstraintName, IUniqueIdentity uniqueIdentity, Table table):base(valueConstraintName, uniqueIdentity, table)
		{
			isDomainConstraint = false;
		}
		
		internal ValueConstraint(System.String valueConstraintName, IUniqueIdentity uniqueIdentity, Table table, IOrderedNamedDataCollectionShape shape):base(valueConstraintName, uniqueIdentity, table, shape)
		{
			isDomainConstraint = false;
		}
		
		internal ValueConstraint(System.String valueConstraintName, IUniqueIdentity uniqueIdentity, Domain domain):base(valueConstraintName, uniqueIdentity, domain)
		{
			isDomainConstraint = true;
		}
		
		internal ValueConstraint(System.String valueConstraintName, IUniqueIdentity uniqueIdentity, Domain domain, IOrderedNamedDataCollectionShape shape):base(valueConstraintName, uniqueIdentity, domain, shape)
		{
			isDomainConstraint = true;
		}
		
		/// <summary>
		/// A table constraint can take newName only when the table's schema holds no non-index
		/// constraint by that name; a domain constraint only when the domain's package holds no
		/// check constraint by that name.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			if (!isDomainConstraint)
				return !getDataModel().getTable(getOwningTable()).owningSchema.containsNonIndexConstraint(newName);
			else
				return !((CheckConstraint)this).OwningDomain.OwingDomainPackage.containsCheckConstraint(newName);
		}
		
		/// <summary>
		/// Forwards the rename to the owner's valueConstraintNameChange: the table found through
		/// the data model, or the domain.
		/// </summary>
		public override void  nameChange(System.String originalName, System.String newName)
		{
			if (!DomainConstraint)
				getDataModel().getTable(getOwningTable()).valueConstraintNameChange(originalName, newName);
			else
				((CheckConstraint)this).OwningDomain.valueConstraintNameChange(originalName, newName);
		}
		
		/// <summary>
		/// Removes this constraint by name from its owning table; for a domain constraint nothing
		/// happens.
		/// </summary>
		public virtual void  removeFromTable()
		{
			if (!DomainConstraint)
				getOwningTable().removeValueConstraint(getName());
		}
		/// <summary>
		/// Both visitor entry points hand this object to the visitor's visit method and visit no
		/// other element.
		/// </summary>
		override public void  acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit(this);
		}
		override public void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit(this);
		}
	}
}
