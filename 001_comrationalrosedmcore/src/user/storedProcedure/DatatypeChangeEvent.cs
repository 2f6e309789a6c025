/*
 * Event arguments that carry a type information interactor, so a handler raised for a data type
 * change can read the interactor that holds the new type.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.storedProcedure
{
    /// <summary>
    /// Summary description for CDataTypeChangeEvent.
    /// </summary>
    public class DatatypeChangeEvent : System.EventArgs
    {
        private ITypeInformationInteraction m_typeInteractor;

        public virtual ITypeInformationInteraction TypeInformationProcedure
        {
            get
            {
                return m_typeInteractor;
            }
        }

        /// <summary>
        /// Leaves TypeInformationProcedure null, so handlers must check for null.
        /// </summary>
        public DatatypeChangeEvent() : this(null)
        {
        }

        public DatatypeChangeEvent(ITypeInformationInteraction interactor)
        {
            m_typeInteractor = interactor;
        }

        ~DatatypeChangeEvent()
        {
            m_typeInteractor = null;
        }
    }
}
