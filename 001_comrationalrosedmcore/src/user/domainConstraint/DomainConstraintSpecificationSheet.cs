using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.domain;

namespace com.rational.rose.dm.core.user.domainConstraint
{
	/// <summary>
	/// A domain's check constraint is edited in its domain's sheet, opened on the Check
	/// Constraints page with the constraint selected.
	/// </summary>
	public class DomainConstraintSpecificationSheet : DomainSpecificationSheet
	{
		public DomainConstraintSpecificationSheet(ICheckConstraintInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(interactor.Domain, parentWindowHandle, isReadOnly)
		{
			m_theTabControl.SelectedIndex = CHECK_CONSTRAINTS_INDEX;
			queryPropertyPages()[CHECK_CONSTRAINTS_INDEX].Selected = interactor;
		}
	}
}
