/*
 * Wraps a Rational Rose add-in COM object as an IDataModelerAddIn, so callers can read and change
 * whether it is active. The static factory finds the add-in by name in the manager's collection
 * and passes the collection to StackUsingQueue.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using IRoseAddInManager = Interop.Rational.RationalRose.IRoseAddInManager;
using IRoseAddInCollection = Interop.Rational.RationalRose.IRoseAddInCollection;
using IRoseAddIn = Interop.Rational.RationalRose.IRoseAddIn;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{

	internal class DublinAddIn : IDataModelerAddIn
	{

		public virtual bool Active
		{
			get
			{
                return m_roseAddIn.IsActive();
			}
		}
		public DublinAddIn(IRoseAddIn roseAddIn)
		{
            m_roseAddIn = roseAddIn;
		}

		public virtual void  activate(bool active)
		{
			if (active)
				m_roseAddIn.Activate();
			else
				m_roseAddIn.Deactivate();
		}

		public virtual System.Object toRoseAddIn()
		{
			return m_roseAddIn;
		}

        public static IDataModelerAddIn createWrapperForAddIn(IRoseAddInManager addInManager, string addInName)
        {
			IDataModelerAddIn wrapper = null;
			IRoseAddInCollection addIns = addInManager.AddIns;
			// A zero result is taken as no match; any other index is handed to GetAt.
			short addInIndex = addIns.FindFirst(addInName);
			if (addInIndex != 0)
			{
				IRoseAddIn roseAddIn = addIns.GetAt(addInIndex);

                wrapper = new DublinAddIn(roseAddIn);
				roseAddIn = null;
			}
			// This runs before the not-found check, so the collection is pushed whether or not a
			// match was found.
			StackUsingQueue.pushIntoRCWStack(addIns);
			addIns = null;
			// A missing add-in is reported by throwing, so this method never returns null.
			if (wrapper == null)
				throw new AddInNotFoundException("Add In '" + addInName + "' not found!");
			return wrapper;
		}

		~DublinAddIn()
		{
			m_roseAddIn = null;
		}

        private IRoseAddIn m_roseAddIn;

    }
}
