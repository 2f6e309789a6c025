/*
 * Opens the table specification sheet of the trigger's table, switches it to the triggers tab, and
 * hands the trigger to that page as its selection.
 */
namespace com.rational.rose.dm.core.user.trigger;

public class TriggerSpecificationSheet : com.rational.rose.dm.core.user.table.TableSpecificationSheet
{
	private struct TriggerSpecificationSheetConsts_Fields
	{
		public static readonly int DEFAULT_FORM_SIZE_X = 431;
		public static readonly int DEFAULT_FORM_SIZE_Y = 418;
	}
	
	public TriggerSpecificationSheet(com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction interactor, int parentWindowHandle, bool isReadOnly) : base(interactor.Table, parentWindowHandle, isReadOnly)
	{
		m_theTabControl.SelectedIndex = TRIGGERS_INDEX;
	    // Relies on the base sheet having built a page at TRIGGERS_INDEX.
	    queryPropertyPages()[TRIGGERS_INDEX].Selected = interactor;
	}
}
