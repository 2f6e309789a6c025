/*
 * Compares a source view, whose values go in DMValue, with a target view, whose values go in
 * DBValue, and turns the result into lists of SyncItem rows, one row per view attribute. The
 * constructor marks a side unique when the other view is null, and setDMUnique and setDBUnique can
 * set the same flags later. writeViewUnique handles a view found on one side and fills only that
 * side's value on each row. writeViewDifference needs both views and adds a row only for
 * attributes that differ, apart from the name row, which it always adds. Both methods read the
 * view's SELECT text through the IDdlParser passed to the constructor.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	public class ViewDifference:ElementDifference
	{
		private void  InitBlock()
		{
			label = new ViewLabel(this);
			this.util = new UtilityForCompare();
			dbType = 0;
		}
	    
		public virtual System.String ViewName
		{
			get
			{
				return viewName;
			}
			
			set
			{
				this.viewName = value;
			}
			
		}
		public virtual System.String ShortenViewName
		{
			get
			{
				return shortViewName;
			}
			
			set
			{
				this.shortViewName = value;
			}
			
		}
		public virtual bool SourceUnique
		{
			get
			{
				return sourceUnique;
			}
		}
		public virtual bool TargetUnique
		{
			get
			{
				return targetUnique;
			}
		}
		public virtual IView SourceView
		{
			get
			{
				return srcView;
			}
		}
		public virtual IView TargetView
		{
			get
			{
				return trgView;
			}
		}
		
		public const int SRC_UNIQUE = 1;
		public const int TRG_UNIQUE = 2;
		
		private IView srcView = null;
		private IView trgView = null;
		private System.String viewName = null;
		internal bool sourceUnique = false;
		internal bool targetUnique = false;
		
		private com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.IDdlParser ddlParser = null;
		private System.String shortViewName = null;
		
		/// <summary>
		/// A null srcView makes the pair target-unique and a null trgView makes it source-unique,
		/// so if both are null both flags end up true. Both views are stored as given, so a caller
		/// of writeViewDifference must have passed two non-null views.
		/// </summary>
		public ViewDifference(IView srcView, IView trgView, IDdlParser parser, ICompareWizardInteraction wizard):base(wizard)
		{
			InitBlock();
			if (srcView == null)
				targetUnique = true;
			if (trgView == null)
				sourceUnique = true;
			
			this.srcView = srcView;
			this.trgView = trgView;
			
			if (srcView != null && dbType == 0)
			{
				IDatabase srcDatabase = srcView.getOwningSchema().OwningDatabase;
				if (srcDatabase != null)
					dbType = srcDatabase.DatabaseType;
			}
			if (trgView != null && dbType == 0)
			{
				IDatabase trgDatabase = trgView.getOwningSchema().OwningDatabase;
				if (trgDatabase != null)
					dbType = trgDatabase.DatabaseType;
			}
			this.ddlParser = parser;
		}
		
		/// <summary>
		/// Marks the source (DMValue) side as the only one holding the view, as the constructor
		/// does when the target is null.
		/// </summary>
		public virtual void  setDMUnique()
		{
			sourceUnique = true;
		}
		
		/// <summary>
		/// Marks the target (DBValue) side as the only one holding the view, as the constructor
		/// does when the source is null.
		/// </summary>
		public virtual void  setDBUnique()
		{
			targetUnique = true;
		}
		
		/// <summary>
		/// Reads the target view when TargetUnique is set and the source view otherwise, so a pair
		/// with both flags true is read from the target. Each row gets a value on one side only,
		/// DBValue or DMValue. The list holds four rows (name, check option, select statement and
		/// updateable), plus a comment row before the statement when CommentsIncluded is true.
		/// </summary>
		public virtual System.Collections.ArrayList writeViewUnique()
		{
			System.Collections.ArrayList syncItems = new System.Collections.ArrayList(10);
			IView tempView = null;
			if (TargetUnique)
				tempView = TargetView;
			else
				tempView = SourceView;
			
			ISyncItem si;
			si = new SyncItem(tempView.getName());
			si.ViewName = tempView.getName();
			si.ShortenName = tempView.ShortenName;
			si.ShortenViewName = ShortenViewName;
			si.AttributeType = (int) IEntityInformation_Fields.VIEW_NAME;
			if (TargetUnique)
				si.DBValue = tempView.getName(); 
			else
				si.DMValue = tempView.getName();
			syncItems.Add(si);
			
			si = new SyncItem(tempView.getName());
			si.ViewName = tempView.getName();
			si.ShortenName = tempView.ShortenName;
			si.ShortenViewName = ShortenViewName;
			si.AttributeType = (int) IEntityInformation_Fields.VIEW_CHECK_OPTION;
			// CheckOption indexes availableViewCheckOptionNames, so 0, 1 and 2 give None, Local
			// and Cascade; any other value throws IndexOutOfRangeException.
			if (TargetUnique)
				si.DBValue = availableViewCheckOptionNames[tempView.CheckOption]; 
			else
				si.DMValue = availableViewCheckOptionNames[tempView.CheckOption];
			syncItems.Add(si);
			
			if (CommentsIncluded)
			{
				si = new SyncItem(tempView.getName());
				si.ViewName = tempView.getName();
				si.ShortenName = tempView.ShortenName;
				si.ShortenViewName = ShortenViewName;
				si.AttributeType = (int) IEntityInformation_Fields.VIEW_COMMENT;
				if (TargetUnique)
					si.DBValue = tempView.getComment(); 
				else
					si.DMValue = tempView.getComment();
				syncItems.Add(si);
			}
			
			si = new SyncItem(tempView.getName());
			si.ViewName = tempView.getName();
			si.ShortenName = tempView.ShortenName;
			si.ShortenViewName = ShortenViewName;
			si.AttributeType = (int) IEntityInformation_Fields.VIEW_SELECT_STATEMENT;
			// On ParseException the message goes to standard error and the select statement row is
			// still added, with no value written to it here.
			try
			{
				if (TargetUnique)
					si.DBValue = ddlParser.getQuery(tempView); 
				else
					si.DMValue = ddlParser.getQuery(tempView);
			}
			catch (ParseException parseException)
			{
				System.Console.Error.WriteLine(parseException.Message);
			}
			syncItems.Add(si);
			
			si = new SyncItem(tempView.getName());
			si.ViewName = tempView.getName();
			si.ShortenName = tempView.ShortenName;
			si.ShortenViewName = ShortenViewName;
			si.AttributeType = (int) IEntityInformation_Fields.VIEW_UPDATEABLE;
			// Updateable is written as the text YES or NO, the same form that writeViewDifference
			// uses, so rows from both methods hold comparable strings.
			if (TargetUnique)
				si.DBValue = tempView.Updateable ? "YES" : "NO"; 
			else
				si.DMValue = tempView.Updateable ? "YES" : "NO";
			syncItems.Add(si);
			
			return syncItems;
		}
		
		/// <summary>
		/// Builds rows for a view that exists on both sides, with the source value in DMValue and
		/// the target value in DBValue. The name row comes first and is added even when both names
		/// match. The check option, comment, select statement and updateable rows follow only when
		/// those attributes differ, so an identical pair yields a one-row list.
		/// </summary>
		public virtual System.Collections.ArrayList writeViewDifference()
		{
			System.Collections.ArrayList syncItems = new System.Collections.ArrayList(10);
			IView srcView = SourceView;
			IView trgView = TargetView;
			ISyncItem si = new SyncItem(srcView.getName());
			si.ViewName = srcView.getName();
			si.ShortenName = srcView.ShortenName;
			si.ShortenViewName = ShortenViewName;
			si.AttributeType = (int) IEntityInformation_Fields.VIEW_NAME;
			si.DBValue = trgView.getName();
			si.DMValue = srcView.getName();
			syncItems.Add(si);
			
			// Check if the view check options are different
			if (srcView.CheckOption != trgView.CheckOption)
			{
				si = new SyncItem(srcView.getName());
				si.ViewName = srcView.getName();
				si.ShortenName = srcView.ShortenName;
				si.ShortenViewName = ShortenViewName;
				si.AttributeType = (int) IEntityInformation_Fields.VIEW_CHECK_OPTION;
				si.DBValue = availableViewCheckOptionNames[trgView.CheckOption];
				si.DMValue = availableViewCheckOptionNames[srcView.CheckOption];
				syncItems.Add(si);
			}
			// Check if the view comments are different
			if (!srcView.getComment().Equals(trgView.getComment()) && CommentsIncluded)
			{
				si = new SyncItem(srcView.getName());
				si.ViewName = srcView.getName();
				si.ShortenName = srcView.ShortenName;
				si.ShortenViewName = ShortenViewName;
				si.AttributeType = (int) IEntityInformation_Fields.VIEW_COMMENT;
				si.DBValue = trgView.getComment();
				si.DMValue = srcView.getComment();
				syncItems.Add(si);
			}
			System.String databaseQuery = null;
			System.String DMQuery = null;
			// Each query is read on its own; one that fails to parse stays null and so differs
			// from a query read from the other side.
			try
			{
				databaseQuery = ddlParser.getQuery(trgView).Trim(); 
			}
			catch (ParseException parseException)
			{
				System.Console.Error.WriteLine(parseException.Message);
			}
			try
			{
				DMQuery = ddlParser.getQuery(srcView).Trim();
			}
			catch (ParseException parseException)
			{
				System.Console.Error.WriteLine(parseException.Message);
			}
			// Check if the view queries are different
			if (!System.String.Equals(DMQuery == null ? null : DMQuery.ToUpper(), databaseQuery == null ? null : databaseQuery.ToUpper()))
			{
				si = new SyncItem(srcView.getName());
				si.ViewName = srcView.getName();
				si.ShortenName = srcView.ShortenName;
				si.ShortenViewName = ShortenViewName;
				si.AttributeType = (int) IEntityInformation_Fields.VIEW_SELECT_STATEMENT;
				si.DBValue = databaseQuery;
				si.DMValue = DMQuery;
				syncItems.Add(si);
			}
			// Check if the view updateable options are different
			if (srcView.Updateable != trgView.Updateable)
			{
				si = new SyncItem(srcView.getName());
				si.ViewName = srcView.getName();
				si.ShortenName = srcView.ShortenName;
				si.ShortenViewName = ShortenViewName;
				si.AttributeType = (int) IEntityInformation_Fields.VIEW_UPDATEABLE;
				si.DBValue = trgView.Updateable ? "YES" : "NO"; 
				si.DMValue = srcView.Updateable ? "YES" : "NO";
				syncItems.Add(si);
			}
			
			return syncItems;
		}

        private ViewLabel label;
        /// <summary>
        /// Indexed directly by IView.CheckOption, so the position of each name fixes which number
        /// it stands for.
        /// </summary>
        private readonly static System.String[] availableViewCheckOptionNames = new System.String[]{"None", "Local", "Cascade"};
        private UtilityForCompare util;
        private sbyte dbType;
		/// <summary>
		/// Holds only a reference back to the ViewDifference that created it, set once through its
		/// constructor.
		/// </summary>
		private class ViewLabel:IEntityDescriptionEnum
		{
			public ViewLabel(ViewDifference enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ViewDifference enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ViewDifference enclosingInstance;
			public ViewDifference Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}
	}
}
