using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.table{
	/// <summary>
	/// This class is used to contain information about a particular event
	/// that occurs on an index.
	/// </summary>
	public class IndexChangeEvent : System.EventArgs{
		/// <summary>
		/// Stays null when the event is built with the parameterless constructor, so Index may
		/// return null.
		/// </summary>
		private IIndexInteraction m_indexInteractor = null;
		
		/// <summary>
		/// Constructs an index change event with no associated index.
		/// </summary>
		public IndexChangeEvent() : this(null) {
		}

		/// <summary>
		/// Constructs an index change event associated with the specified index object.
		/// </summary>
		/// <param name="interactor">The index associated with this event object.</param>
		public IndexChangeEvent(IIndexInteraction interactor) {
			m_indexInteractor = interactor;
		}
		
		/// <summary>
		/// Destroys this object.
		/// </summary>
		~IndexChangeEvent() {
			m_indexInteractor = null;
		}

		/// <summary>
		/// Retrieves the index associated with this event.
		/// </summary>
		public virtual IIndexInteraction Index {
			get {return m_indexInteractor;}
		}
	}
}
