/*
 * Holds one item of a tree of transformation differences: a name, a DMValue and OMValue pair, a
 * parent link, a child count, a table class name, three flags and an integer type. Each member
 * only reads or writes its own field, so nothing is checked or derived and fields can be set in
 * any order.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.@extension.compare
{
    
    public class TransformationDifferenceItem : ITransformationDifferenceItem
	{
		public virtual System.String Name
		{
			get
			{
				return name;
			}
			
			set
			{
				name = value;
			}
			
		}
		/// <summary>
		/// Returns null whatever has been set, since no field backs it.
		/// </summary>
		public virtual System.String Details
		{
			get
			{
				return null;
			}
			
		}
		/// <summary>
		/// The three flag properties are write-only; read them back through hasDetails(), hasData()
		/// and hasChild().
		/// </summary>
		public virtual bool HasDetails
		{
			set
			{
				hasDetails_Renamed_Field = value;
			}
			
		}
		public virtual bool HasData
		{
			set
			{
				hasData_Renamed_Field = value;
			}
			
		}
		public virtual bool HasChild
		{
			set
			{
				hasChild_Renamed_Field = value;
			}
			
		}
		/// <summary>
		/// Not counted from real children: it returns whatever was last set, 0 by default.
		/// </summary>
		public virtual int NumberOfChild
		{
			get
			{
				return numberOfChild;
			}
			
			set
			{
				numberOfChild = value;
			}
			
		}
		public virtual System.String DMValue
		{
			get
			{
				return dmValue;
			}
			
			set
			{
				dmValue = value;
			}
			
		}
		public virtual System.String OMValue
		{
			get
			{
				return omValue;
			}
			
			set
			{
				omValue = value;
			}
			
		}
		/// <summary>
		/// Only the upward link is stored; setting it does not change the parent's NumberOfChild.
		/// </summary>
		public virtual ITransformationDifferenceItem Parent
		{
			get
			{
				return parentTransDiffItem;
			}
			
			set
			{
				parentTransDiffItem = value;
			}
			
		}
		public virtual System.String TableClassName
		{
			get
			{
				return tableClassName;
			}
			
			set
			{
				tableClassName = value;
			}
			
		} 
		private System.String name = null;
		private ITransformationDifferenceItem[] transDiffItems = null;
		private ITransformationDifferenceItem parentTransDiffItem = null;
		private int numberOfChild = 0;
		private bool hasDetails_Renamed_Field = false;
		private bool hasData_Renamed_Field = false;
		private bool hasChild_Renamed_Field = false;
		private System.String dmValue = null;
		private System.String omValue = null;
		private System.String tableClassName = null;
		private System.String sppName = null;
		private System.String viewName = null;
	    private int type;
	    /// <summary>
	    /// Both constructors call this, so type starts at 0.
	    /// </summary>
	    private void  InitBlock()
		{
			type = 0;
		}
		public TransformationDifferenceItem(System.String name)
		{
			InitBlock();
			this.name = name;
		}
		/// <summary>
		/// Uses an empty name rather than null.
		/// </summary>
		public TransformationDifferenceItem()
		{
			InitBlock();
			name = "";
		}
		public virtual int getType()
		{
			return type;
		}
		public virtual void  setType(int type)
		{
			this.type = type;
		}
		public virtual bool hasDetails()
		{
			return hasDetails_Renamed_Field;
		}
		public virtual bool hasData()
		{
			return hasData_Renamed_Field;
		}
		public virtual bool hasChild()
		{
			return hasChild_Renamed_Field;
		}
	}
}
