/*
 * Base for GUI elements that load an interaction and raise data-change notifications. Subclasses
 * must implement load, and the other hooks are empty virtual methods to override. DataChangeEvent
 * keeps its handlers in one private delegate field, which both onDataChange overloads invoke.
 */
using System;
using System.Runtime.CompilerServices;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;

namespace com.rational.rose.dm.core.user.foundation
{
	abstract public class GUIElement
	{

		/// <summary>
		/// The only abstract member, so every concrete subclass must implement it.
		/// </summary>
		public abstract void  load(IInteraction interactor);

		virtual public void  clearControls()
		{
		}

		//	Enable the type controls based on the model being readOnly
		virtual public void enableControls(bool enable, bool readOnlyModel)
		{
		}

		virtual public void  dispose()
		{
		}

        private DataChangeEventHandler m_dataChange;

        virtual public event DataChangeEventHandler DataChangeEvent
        {
            add { m_dataChange += value; }
            remove { m_dataChange -= value; }
        }

        protected virtual internal void onDataChange()
        {
            // With no subscribers the delegate is null, so the call is skipped.
            if (m_dataChange != null)
                m_dataChange(this, new DataChangeEvent());
        }

        /// <summary>
        /// Passes the caller's sender and arguments through unchanged, unlike the overload above.
        /// </summary>
        protected virtual internal void onDataChange(object source, EventArgs event_Renamed)
        {
            if (m_dataChange != null)
                m_dataChange(source, event_Renamed);
        }

        virtual public System.Drawing.Rectangle Bounds
        {
            // Defaults to an empty rectangle at the origin.
            get { return new System.Drawing.Rectangle(0, 0, 0, 0); }
        }

        ~GUIElement()
		{
		}

        public virtual void init( )
        {
        }

        static GUIElement()
        {
        }
	}
}
