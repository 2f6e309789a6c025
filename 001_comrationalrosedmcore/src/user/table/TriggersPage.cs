using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System;
using System.Drawing;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.table
{
	using TabControl = System.Windows.Forms.TabControl;
	
	/// <summary>
	/// Triggers of a table or a view: the trigger name list with its New, Rename and Delete
	/// buttons, and the selected trigger's events, granularity, referencing names, action body and
	/// comment.
	/// </summary>
	public class TriggersPage : PropertyPage, LocalizedResourcesConsts
	{
		public override IInteraction Selected
		{
			set
			{
				m_triggerName.SelectedTrigger = (ITriggerInteraction) value;
			}
		}
		
		private TriggerName m_triggerName;
		private GUIElement[] m_dependentElements;
		private static int HELP_TOPIC_ID = 309;
		
		private struct PageConsts_Fields
		{
			public const int ELEMENT_SPACING = 3;
			public const int FIRST_ELEMENT_Y = 32;
			public const int GRANULARITY_HEIGHT = 66;
		}
		
		public TriggersPage(TabControl theTabControl, IEntityInteraction interactor):base()
		{
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			this.Width = theTabControl.Width - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_WIDTH_DELTA, 10);
			this.Height = theTabControl.Height - res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);
			m_interactor = interactor;
			int spacing = PageConsts_Fields.ELEMENT_SPACING;
			
			addGUIElement(m_triggerName = new TriggerName(this, new EventHandler(this.onTriggerChanged)));
			m_dependentElements = new GUIElement[5];
			
			// The events sit below the name, the granularity and the action body beside them (the
			// body's width, the page's less its resource delta, ends at the page's right margin),
			// the referencing names and the comment, which fills the rest, below.
			Point position = new Point(spacing, PageConsts_Fields.FIRST_ELEMENT_Y);
			MultiSelectTriggerEvent triggerEvent = new MultiSelectTriggerEvent(this, position, interactor);
			Point beside = new Point(position.X + triggerEvent.Width + spacing, position.Y);
			Granularity granularity = new Granularity(this, beside);
			addGUIElement(m_dependentElements[0] = triggerEvent);
			addGUIElement(m_dependentElements[1] = granularity);
			beside.Y += PageConsts_Fields.GRANULARITY_HEIGHT + spacing;
			
			TriggerActionBody actionBody = new TriggerActionBody(this, beside, interactor);
			addGUIElement(m_dependentElements[3] = actionBody);
			position.Y = Math.Max(position.Y + triggerEvent.Height, beside.Y + actionBody.Height) + spacing;
			
			Referencing referencing = new Referencing(this, position, interactor);
			addGUIElement(m_dependentElements[2] = referencing);
			position.Y += referencing.Height + spacing;
			
			addGUIElement(m_dependentElements[4] = new TriggerComment(this, position));
			
			this.TabIndex = 0;
			this.Text = res.queryString(LocalizedResourcesConsts_Fields.TRIGGERS_TAB_TEXT);
			theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{this});
		}
		
		protected internal override void  internalLoad()
		{
			m_triggerName.load(m_interactor);
		}
		
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}
		
		private void  onTriggerChanged(Object source, EventArgs event_Renamed)
		{
			if (event_Renamed is TriggerChangeEvent)
			{
				ITriggerInteraction trigger = ((TriggerChangeEvent) event_Renamed).Trigger;
				for (int i = 0; i < m_dependentElements.Length; i++)
					m_dependentElements[i].load(trigger);
			}
		}
	}
}
