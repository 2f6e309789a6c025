/*
 * Lets the user pick or type the destination package of an IDMTransformerInteraction. load lists
 * every available package name in a sorted combo box, selects the current destination and starts
 * listening for the combo losing focus. On leaving, a changed name is matched against the
 * available packages: a match becomes the destination, and otherwise a minimal
 * IOMPackageInteraction wrapping the typed name does. onDataChange then reports the change, and
 * errors are shown in a message box.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.transform.toOM;

internal class DestinationPackageName : com.rational.rose.dm.core.user.foundation.GUIElement
{
	/// <summary>
	/// Represents a package that is not in the available list. Only Name and getName carry data,
	/// returning the name given at construction. Setters do nothing, and the other members return
	/// fixed values such as false, zero, or true for queryNameLengthValid.
	/// </summary>
	private class AnonymousClassIOMPackageInteraction : IOMPackageInteraction
	{
		public bool ShortenNameEngine
		{
			get
			{
				return false;
			}
			
		}
		public string ShortenName
		{
			get
			{
				return "";
			}
			
			set
			{
			}
			
		}
		public string Name
		{
			get
			{
				return this.selectedPackageName;
			}
			
			set
			{
			}
			
		}
		public string Comment
		{
			get
			{
				return "";
			}
			
			set
			{
			}
			
		}
		
		private string selectedPackageName;
		
		public AnonymousClassIOMPackageInteraction(string selectedPackageName, DestinationPackageName enclosingInstance)
		{
			InitBlock(selectedPackageName, enclosingInstance);
		}
		private void  InitBlock(string selectedPackageName, DestinationPackageName enclosingInstance)
		{
			this.selectedPackageName = selectedPackageName;
			this.enclosingInstance = enclosingInstance;
		}
		private DestinationPackageName enclosingInstance;
		public DestinationPackageName Enclosing_Instance
		{
			get
			{
				return enclosingInstance;
			}
			
		}
		public virtual bool abort()
		{
			return false;
		}
		public virtual string getComment()
		{
			return "";
		}
		public virtual bool commit()
		{
			return false;
		}
		public virtual void  setComment(string Comment)
		{
		}
		public virtual string getName()
		{
			return this.selectedPackageName;
		}
		public virtual void setName(string Name)
		{
		}
		public virtual int queryMaxNameLength()
		{
			return 0;
		}
		public virtual int queryMaxCommentLength()
		{
			return 0;
		}
		public virtual void setShortenName(string name)
		{
		}
		public virtual string getShortenName()
		{
			return "";
		}
		public virtual bool queryNameLengthValid()
		{
			return true;
		}
	}
	public override System.Drawing.Rectangle Bounds
	{
		get
		{
			// Forces the combo's height to the label's before the union. With a label 23 tall at y
			// 5, the result spans y 5 to 51, a height of 46, regardless of the combo's own height.
			var rect1 = m_label.Bounds;
			var rect2 = m_packageName.Bounds;
			rect2.Height = rect1.Height;
			return System.Drawing.Rectangle.Union(rect1, rect2);
		}
		
	}
	
	private System.Windows.Forms.Label m_label;
	private System.Windows.Forms.ComboBox m_packageName;
	private IDMTransformerInteraction m_transformer;
	
	public DestinationPackageName(PropertyPage containingPage, System.Drawing.Rectangle startingPosition)
	{
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
		
		m_label = new System.Windows.Forms.Label();
		m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.DESTINATION_PACKAGE_NAME_LABEL_TEXT);
		m_label.Left = startingPosition.X;
		m_label.Top = startingPosition.Y;
		m_label.Width = startingPosition.Width;
		m_label.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		
		m_packageName = new System.Windows.Forms.ComboBox();
		m_packageName.Left = startingPosition.X;
		m_packageName.Top = startingPosition.Y + m_label.Height;
		m_packageName.Width = startingPosition.Width;
		m_packageName.Sorted = true;
		m_packageName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		
		containingPage.Controls.Add(m_label);
		containingPage.Controls.Add(m_packageName);
	}
	
	public override void  load(IInteraction interactor)
	{
		m_transformer = (IDMTransformerInteraction) interactor;
		
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IOMPackageIterator iter = m_transformer.queryAllAvailablePackages();
		while (iter.hasMore()) m_packageName.Items.Add(iter.next().getName());
		m_packageName.SelectedItem = m_transformer.DestinationPackage.Name;
		m_packageName.Leave += new System.EventHandler(onPackageChanged);
	}
	
	~DestinationPackageName()
	{
		m_transformer = null;
	}
	
	private void  onPackageChanged(object source, System.EventArgs event_Renamed)
	{
		PropertySheet propSheet = (PropertySheet) this.m_packageName.FindForm();
		// Nothing is committed when focus went to the Cancel button. When it went to Help, the
		// help click is run and focus is put back on the combo.
		if (propSheet.ActiveControl != propSheet.CancelButton)
			if (propSheet.ActiveControl == propSheet.PageHelpButton)
			{
				propSheet.PageHelpButton.PerformClick();
				propSheet.ActiveControl = this.m_packageName;
			}
			else
			{
				var name = m_packageName.Text.ToString();
				// This condition stops the cascade of LEAVE events that happens when a dialog box pops up
				if (name.CompareTo(m_transformer.DestinationPackage.Name) != 0)
				{
					try
					{
						com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IOMPackageIterator iter = m_transformer.queryAllAvailablePackages();
						bool foundPackage = false;
						while (iter.hasMore())
						{
							IOMPackageInteraction p = iter.next();
							// CompareTo is a culture-aware comparison, and the first package whose
							// name compares equal wins. For example, with packages A and B listed,
							// typing C finds no match, so C is wrapped in
							// AnonymousClassIOMPackageInteraction.
							if (p.Name.CompareTo(name) == 0)
							{
								m_transformer.DestinationPackage = p;
								foundPackage = true;
								break;
							}
						}
						if (!foundPackage) m_transformer.DestinationPackage = new AnonymousClassIOMPackageInteraction(name, this);
						onDataChange();
					}
					catch (com.rational.rose.dm.util.InvalidOperationException e)
					{
						// The message comes from the exception and the title from localized
						// resources; focus returns to the combo so the name can be corrected.
						System.Windows.Forms.MessageBox.Show(m_packageName.FindForm(), e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
						m_packageName.FindForm().ActiveControl = this.m_packageName;
					}
				}
			}
	}
}
