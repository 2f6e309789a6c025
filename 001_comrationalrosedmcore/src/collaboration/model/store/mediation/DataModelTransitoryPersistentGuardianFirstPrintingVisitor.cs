/*
 * Writes a tab-indented line to standard output for each visited data model element whose Initial
 * flag is false. Each visit overload forwards its element to the virtual element overload of
 * output. That overload builds the text from the element's ToString, " - ", and its unique
 * identity's Identifier, then hands it to the private string overload to print. Subclasses
 * override the element overload to print more, as the adjacent-vertex printer does.
 */
using System;
using com.rational.rose;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// Implements IDataModelDependentFirstVisitor, so an instance can be passed to any traversal
	/// that takes that interface.
	/// </summary>
	public class DataModelTransitoryPersistentGuardianFirstPrintingVisitor : DataModelVisitor, IDataModelDependentFirstVisitor
	{
		public override void  visit(IDatabase database)
		{
			output(database);
		}
		public override void  visit(IDomainPackage domainPackage)
		{
			output(domainPackage);
		}
		public override void  visit(ISchema schema)
		{
			output(schema);
		}
		public override void  visit(IDomain domain)
		{
			output(domain);
		}
		public override void  visit(ITable table)
		{
			output(table);
		}
		public override void  visit(IColumn column)
		{
			output(column);
		}
		public override void  visit(IValueConstraint valueConstraint)
		{
			output(valueConstraint);
		}
		public override void  visit(ITrigger trigger)
		{
			output(trigger);
		}
		public override void  visit(IUniqueConstraint uniqueConstraint)
		{
			output(uniqueConstraint);
		}
		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			output(referenceConstraint);
		}
		public override void  visit(IIndexConstraint indexConstraint)
		{
			output(indexConstraint);
		}
		public override void  visit(IRelationship relationship)
		{
			output(relationship);
		}
		public override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
			output(storedProcedurePackage);
		}
		public override void  visit(IStoredProcedure storedProcedure)
		{
			output(storedProcedure);
		}
		public override void  visit(IStoredProcedureParameter storedProcedureParameter)
		{
			output(storedProcedureParameter);
		}
		public override void  visit(IView view)
		{
			output(view);
		}
		public override void  visit(IViewDependency viewDependency)
		{
			output(viewDependency);
		}
		/// <summary>
		/// Elements whose Initial is true print nothing. Example: an element whose ToString is
		/// "Orders" and whose Identifier is "7" prints a tab followed by "Orders - 7".
		/// </summary>
		protected internal virtual void  output(IAbstractDataModelElement abstractDataModelElement)
		{
			if (!abstractDataModelElement.Initial)
			{
				output(abstractDataModelElement.ToString() + " - " + abstractDataModelElement.getUniqueIdentity().Identifier);
			}
		}
		/// <summary>
		/// Private, so subclasses declare their own string overload; the tab prefix is what indents
		/// every element line.
		/// </summary>
		private void  output(System.String string_Renamed)
		{
			System.Console.Out.WriteLine("\t" + string_Renamed);
		}
	}
}
