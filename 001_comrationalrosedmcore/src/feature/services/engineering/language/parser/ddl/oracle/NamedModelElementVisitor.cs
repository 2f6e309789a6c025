/*
 * Looks up a data-model element by name as the visitor is driven over the model. Each visited
 * procedure, constraint or trigger whose name matches ignoring case is stored, and the caller then
 * reads Element. Element stays null when nothing matched. A later match overwrites an earlier one,
 * so the last match visited wins.
 */
using System;
using IAbstractDataModelElement=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement;
using IDomain=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
using IIndexConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
using IReferenceConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint;
using IStoredProcedure=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
using IUniqueConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint;
using IValueConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint;
using DataModelVisitor=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.DataModelVisitor;
using IDataModelGuardianFirstVisitor=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	internal class NamedModelElementVisitor : DataModelVisitor, IDataModelGuardianFirstVisitor
	{
		public virtual IAbstractDataModelElement Element
		{
			get
			{
				return element;
			}
			
		}
		/// <summary>
		/// Null until a visit finds a matching name; callers treat null as not found.
		/// </summary>
		private IAbstractDataModelElement element = null;
		private string name;
		
		internal NamedModelElementVisitor(string name)
		{
			this.name = name;
		}
		
		/// <summary>
		/// Domains are never compared, so a domain with the searched name is never returned.
		/// </summary>
		public  override void  visit(IDomain domain)
		{
		}
		
		public override void visit(IStoredProcedure storedProcedure)
		{
			// Both sides are upper-cased before comparing, so "emp_proc" matches "EMP_PROC". A
			// null search name or element name throws NullReferenceException here.
			if (name.ToUpper().Equals(storedProcedure.getName().ToUpper()))
				element = storedProcedure;
		}
		
		public override void visit(IUniqueConstraint uniqueConstraint)
		{
			if (name.ToUpper().Equals(uniqueConstraint.getName().ToUpper()))
				element = uniqueConstraint;
		}
		
		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			if (name.ToUpper().Equals(referenceConstraint.getName().ToUpper()))
				element = referenceConstraint;
		}
		
		public override void visit(IValueConstraint valueConstraint)
		{
			if (name.ToUpper().Equals(valueConstraint.getName().ToUpper()))
				element = valueConstraint;
		}
		
		public override void  visit(IIndexConstraint indexConstraint)
		{
			if (name.ToUpper().Equals(indexConstraint.getName().ToUpper()))
				element = indexConstraint;
		}
		
		/// <summary> visit</summary>
		/// <param name="trigger">ITrigger
		/// 
		/// </param>
		public override void  visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger)
		{
			// Triggers use the same case-insensitive test as the other element kinds, and a match
			// here also replaces any element found earlier.
			if (name.ToUpper().Equals(trigger.getName().ToUpper()))
				element = trigger;
		}
	}
}
