using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.table;

namespace com.rational.rose.dm.core.user.constraint
{
	/// <summary>
	/// A table's constraint is edited in its table's sheet, opened with the constraint selected on
	/// the page of its kind: key constraints, indexes or check constraints.
	/// </summary>
	public class ConstraintSpecificationSheet : TableSpecificationSheet
	{
		public ConstraintSpecificationSheet(IConstraintInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(interactor.Table, parentWindowHandle, isReadOnly)
		{
			int pageIndex;
			if (interactor is IIndexInteraction)
				pageIndex = INDEX_INDEX;
			else if (interactor is ICheckConstraintInteraction)
				pageIndex = CHECK_CONSTRAINTS_INDEX;
			else
				pageIndex = KEY_CONSTRAINTS_INDEX;
			if (pageIndex >= 0)
			{
				m_theTabControl.SelectedIndex = pageIndex;
				queryPropertyPages()[pageIndex].Selected = interactor;
			}
		}
	}
}
