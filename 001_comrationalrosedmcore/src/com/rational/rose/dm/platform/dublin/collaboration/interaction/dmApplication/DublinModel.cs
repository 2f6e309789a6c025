/*
 * Wraps a Rose model object for the data modeler. It answers selection queries by wrapping
 * selected Rose elements as DublinItem objects, filtered by kind, and it adds data model diagrams
 * to packages. The constructor pushes the Rose model onto the RCW stack kept by StackUsingQueue,
 * cleanUp only drops this object's reference, and the finalizer calls cleanUp. Each query reads a
 * Rose collection from index 1 to Count and releases the collection wrapper afterwards. When
 * nothing matches, queryAllSelected and the component-package, database, schema, table and
 * stored-procedure queries return null, while querySelectedPackages and querySelectedAttributes
 * return a zero-length array.
 */
using COM=com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;
using UI=com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using Dublin=com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;

using uiUtil=com.rational.rose.dm.util.Constants_Fields;
using com.rational.rose.dm.util.collections ;

namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{
	using System;
	using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
    using com.rational.rose.dm.util.collections;
    using System.Collections;

    /// Represents RationalRose model in DataModeler.
    /// 
    public class DublinModel : IDataModelerModel
    {
        // Contains a reference to the dm application object.
        private IDataModelerApplication m_dmApp;

        // Contains a reference to Rose model.
        private Interop.Rational.RationalRose.IRoseModel m_roseModel;

        /// <summary>
        /// Initializes a newly created <code>DublinModel</code> with
        /// <code>roseModel</code>
        /// </summary>
        /// <param name="dmApp">dmApp IDataModelerApplication</param>
        /// <param name="roseModel">IRoseModel
        /// </param>
        /// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
        /// </exception>
        public DublinModel(IDataModelerApplication dmApp, Interop.Rational.RationalRose.IRoseModel roseModel)
        {
            // The model goes onto the StackUsingQueue stack at once;
            // Rose2DMCommunicator.OnActivate releases that stack when the data modeler add-in is
            // inactive.
            this.m_dmApp = dmApp;
            this.m_roseModel = roseModel;
            StackUsingQueue.pushIntoRCWStack(m_roseModel);
        }
		
		
		/// <summary> Adds a data modeler diagram to specified Rose item.</summary>
		/// <param name="owner">IRose item to which the data modeler diagram is added 
		/// to.
		/// </param>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual void  addDataModelDiagram(IDataModelerItem owner)
		{
            // The owner must wrap a Rose category, or the cast throws InvalidCastException. The
            // new diagram is marked as a data modeler item through a tool property set to the TRUE
            // value, and both COM wrappers are released before returning.
            Interop.Rational.RationalRose.IRoseCategory category = (Interop.Rational.RationalRose.IRoseCategory) owner.toRoseItem();
            Interop.Rational.RationalRose.IRoseClassDiagram addedDiagram = category.AddDataModelDiagram(null);
            addedDiagram.OverrideProperty(uiUtil.str_ToolName, uiUtil.str_dmItem, uiUtil.tv_TRUE);
            com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(addedDiagram);
            com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(category);
        }

		/// <summary> Performs clean up.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual void  cleanUp()
		{

            // Only clears the reference and does not release the model wrapper. After this call,
            // ReadOnly and the query methods throw NullReferenceException because they dereference
            // m_roseModel.
            if (m_roseModel != null)
				m_roseModel = null;
		}
		
		
		/// <summary> Determines whether the underlying Rational Rose model is read-only</summary>
		/// <value>true if read-only; false if read-write
		/// </value>
		/// <exception cref="com.rational.rose.dm.core.exceptions.ModelAccessException">When expected access is denied.
		/// </exception>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual bool ReadOnly
		{
			get
			{
			    return !(m_roseModel.IsModifiable());
			}
			
		}
		
		/// <summary> Returns all selected children of the current model.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual IDataModelerItem[] queryAllSelected()
		{
			Interop.Rational.RationalRose.IRoseItemCollection itemCollection = m_roseModel.GetSelectedItems();
			IDataModelerItem[] allSelected = null;
			
			// Count is a short and Rose indexes from 1, so item i lands in array slot i - 1; for
			// three selected items, GetAt(1) to GetAt(3) fill slots 0 to 2. The item wrappers are
			// passed to DublinItem and are not released here.
			short itemCount = itemCollection.Count;
			if (itemCount > 0)
			{
				allSelected = new IDataModelerItem[itemCount];
				for (short i = 1; i <= itemCount; i++)
					allSelected[i - 1] = new DublinItem(this.m_dmApp, itemCollection.GetAt(i));
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(itemCollection);
			itemCollection = null;
			
			return allSelected;
		}
		
		/// <summary> Returns the selected component view packages.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual IDataModelerItem[] querySelectedComponentPackages()
		{
			IDataModelerItem[] allSelected = this.queryAllSelected();
			// Filters the full selection to items that are the component view root or a component
			// view package; the capacity of 10 is only a starting size, and the list grows as
			// needed.
			System.Collections.ArrayList selectedCompViewPackages = new System.Collections.ArrayList(10);

            // queryAllSelected returns null when nothing is selected, which is treated as an
            // empty selection.
            int allSelLen = allSelected == null ? 0 : allSelected.Length;
			for (int i = 0; i < allSelLen; i++)
			{
				IDataModelerItem dmItem = allSelected[i];
				if (dmItem.ComponentViewRoot || dmItem.ComponentViewPackage)
					selectedCompViewPackages.Add(dmItem);
			}
			
			IDataModelerItem[] selectedPackages = null;
			
			int selectedCount = selectedCompViewPackages.Count;
			if (selectedCount > 0)
			{
				selectedPackages = new IDataModelerItem[selectedCount];
				selectedCompViewPackages.CopyTo(selectedPackages);
			}
			
			return selectedPackages;
		}
		
		/// <summary> Returns the selected databases.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual IDataModelerItem[] querySelectedDatabases()
		{
			// The selection is taken from selected modules. Each module is mapped to its Rose item
			// and kept only when DublinItem reports it as a database, and its wrapper is released
			// after wrapping. dbCount always equals the list length, so the result array is filled
			// exactly.
			Interop.Rational.RationalRose.IRoseModuleCollection selectedModules = m_roseModel.GetSelectedModules();
			
			IDataModelerItem[] selectedDatabases = null;
			
			short count = selectedModules.Count;
			if (count > 0)
			{
				System.Collections.ArrayList databases = new System.Collections.ArrayList(10);
				short dbCount = 0;
				for (short i = 1; i <= count; i++)
				{
					Interop.Rational.RationalRose.IRoseModule module = selectedModules.GetAt(i);
					DublinItem dmItem = new DublinItem(this.m_dmApp, module.GetRoseItem());
					if (dmItem.Database)
					{
						databases.Add(dmItem);
						dbCount++;
					}
					else
					{
						dmItem = null;
					}
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(module);
					module = null;
				}
				if (dbCount > 0)
				{
					selectedDatabases = new IDataModelerItem[dbCount];
					databases.CopyTo(selectedDatabases);
				}
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(selectedModules);
			selectedModules = null;
			
			return selectedDatabases;
		}
		
		/// <summary> Returns the selected packages.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual IDataModelerItem[] querySelectedPackages()
		{
			// Unlike the other category query, every selected category is returned without
			// filtering, and an empty selection gives a zero-length array instead of null.
			Interop.Rational.RationalRose.IRoseCategoryCollection categoryCol = m_roseModel.GetSelectedCategories();
			IDataModelerItem[] packages = null;
			
			short count = categoryCol.Count;
			packages = new IDataModelerItem[count];
			for (short i = 1; i <= count; i++)
			{
				Interop.Rational.RationalRose.IRoseCategory category = categoryCol.GetAt(i);
				packages[i - 1] = new DublinItem(this.m_dmApp, category.GetRoseItem());
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(category);
				category = null;
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(categoryCol);
			categoryCol = null;
			
			return packages;
		}
		
		/// <summary> Returns the selected schemas.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual IDataModelerItem[] querySelectedSchemas()
		{
			// Follows the same pattern as querySelectedDatabases, but over selected categories,
			// keeping those that DublinItem reports as schemas.
			Interop.Rational.RationalRose.IRoseCategoryCollection categoryCol = m_roseModel.GetSelectedCategories();
			
			IDataModelerItem[] selectedSchemas = null;
			
			short count = categoryCol.Count;
			if (count > 0)
			{
				System.Collections.ArrayList schemaCol = new System.Collections.ArrayList(10);
				short schemaCount = 0;
				for (short i = 1; i <= count; i++)
				{
					Interop.Rational.RationalRose.IRoseCategory category = categoryCol.GetAt(i);
					DublinItem dmItem = new DublinItem(this.m_dmApp, category.GetRoseItem());
					if (dmItem.Schema)
					{
						schemaCol.Add(dmItem);
						schemaCount++;
					}
					else
					{
						dmItem = null;
					}
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(category);
					category = null;
				}
				if (schemaCount > 0)
				{
					selectedSchemas = new IDataModelerItem[schemaCount];
					schemaCol.CopyTo(selectedSchemas);
				}
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(categoryCol);
			categoryCol = null;
			
			return selectedSchemas;
		}

        /// <summary> Returns the selected attributes.</summary>
        /// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
        /// </exception>
        public virtual IDataModelerItem[] querySelectedAttributes()
        {
            // Every selected item is wrapped through its GetRoseItem without any filtering by
            // kind; an empty selection yields a zero-length array.
            Interop.Rational.RationalRose.IRoseItemCollection itemCol = m_roseModel.GetSelectedItems();
            IDataModelerItem[] attributes = null;

            short count = itemCol.Count;
            attributes = new IDataModelerItem[count];
            for (short i = 1; i <= count; i++)
            {
                Interop.Rational.RationalRose.IRoseItem item = itemCol.GetAt(i);
                attributes[i - 1] = new DublinItem(this.m_dmApp, item.GetRoseItem());

                com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(item);
                item = null;
            }
            com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(itemCol);
            itemCol = null;

            return attributes;
        }

		/// <summary> Returns the selected tables.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		/// 
		public virtual IDataModelerItem[] querySelectedTables()
		{
			// Selected classes are kept when DublinItem reports a table. Each class wrapper is
			// pushed onto the StackUsingQueue stack instead of being released here, as the
			// category and module wrappers are; only the collection is released directly.
			Interop.Rational.RationalRose.IRoseClassCollection classCol = m_roseModel.GetSelectedClasses();
			IDataModelerItem[] selectedTables = null;
			
			short count = classCol.Count;
			if (count > 0)
			{
				System.Collections.ArrayList tableCol = new System.Collections.ArrayList(10);
				short classCount = 0;
				for (short i = 1; i <= count; i++)
				{
					Interop.Rational.RationalRose.IRoseClass cls = classCol.GetAt(i);
					DublinItem dmItem = new DublinItem(this.m_dmApp, cls.GetRoseItem());
					if (dmItem.Table)
					{
						tableCol.Add(dmItem);
						classCount++;
					}
					else
					{
						dmItem = null;
					}
					StackUsingQueue.pushIntoRCWStack(cls);
					cls = null;
				}
				if (classCount > 0)
				{
					selectedTables = new IDataModelerItem[classCount];
					tableCol.CopyTo(selectedTables);
				}
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(classCol);
			classCol = null;
			
			return selectedTables;
		}
		
		/// <summary> Returns the selected stored procedure packages.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual IDataModelerItem[] querySelectedStoredProcedurePackages()
		{
			// Follows the same walk as querySelectedTables, keeping classes reported as stored
			// procedure packages and likewise pushing each class wrapper onto the stack.
			Interop.Rational.RationalRose.IRoseClassCollection classCol = m_roseModel.GetSelectedClasses();
			
			IDataModelerItem[] selectedSPProcs = null;
			
			short count = classCol.Count;
			if (count > 0)
			{
				System.Collections.ArrayList packageCol = new System.Collections.ArrayList(10);
				short packageCount = 0;
				for (short i = 1; i <= count; i++)
				{
					Interop.Rational.RationalRose.IRoseClass cls = classCol.GetAt(i);
					DublinItem dmItem = new DublinItem(this.m_dmApp, cls.GetRoseItem());
					if (dmItem.StoredProcedurePackage)
					{
						packageCol.Add(dmItem);
						packageCount++;
					}
					else
					{
						dmItem = null;
					}
					StackUsingQueue.pushIntoRCWStack(cls);
					cls = null;
				}
				if (packageCount > 0)
				{
					selectedSPProcs = new IDataModelerItem[packageCount];
					packageCol.CopyTo(selectedSPProcs);
				}
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(classCol);
			classCol = null;
			
			return selectedSPProcs;
		}
		
		/// <summary> Retrieves the Rose model.</summary>
		/// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
		/// </exception>
		public virtual System.Object toRoseModel()
		{
			// Returns the stored Rose model as a plain object, which callers such as OnOpenModel
			// cast back to IRoseModel; after cleanUp the result is null.
			return this.m_roseModel;
		}

        /// Performs final cleanup.
        /// <exception cref="com.rational.rose.dm.core.exceptions.Error">See CoreException
        /// </exception>
        ~DublinModel()
        {
            // Finalization only clears the reference through cleanUp; no COM release happens here.
            cleanUp();
		}
	}
}
