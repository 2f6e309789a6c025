/*
 * Builds the sync rows that compare one stored procedure between the DM side (source) and the
 * database side (target). The constructor records which side is missing. It takes a database type
 * code from the source's owning database, or from the target's when the source gives none, and
 * that code decides which optional attribute rows appear. writeStoredProcedureUnique describes the
 * single present procedure, while writeStoredProcedureDifference lists the name plus only the
 * attributes that differ. Both methods fill the shared parameter buffers through
 * SPParameterConsumer before turning parameters into text, so each parameter row reflects the
 * latest enumeration of that side.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.@extension.compare
{
	
	using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
	using ICompareWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction;
	using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;
	using IStoredProcedureParameterConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameterConsumer;
	using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
	using DatabaseMessageID_Fields = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields;
	using GUIResources = com.rational.rose.dm.core.user.GUIResources;
	using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
    
	public class StoredProcedureDifference:ElementDifference
	{
	    /// <summary>
	    /// Holds only a back reference to the owning difference, set once through InitBlock.
	    /// </summary>
	    private class StoredProcedureLabel : IEntityDescriptionEnum
	    {
	        public StoredProcedureLabel(StoredProcedureDifference enclosingInstance)
	        {
	            InitBlock(enclosingInstance);
	        }
	        private void  InitBlock(StoredProcedureDifference enclosingInstance)
	        {
	            this.enclosingInstance = enclosingInstance;
	        }
	        private StoredProcedureDifference enclosingInstance;
	        public StoredProcedureDifference Enclosing_Instance
	        {
	            get
	            {
	                return enclosingInstance;
	            }
	        }
	    }
	    public const int SRC_UNIQUE = 1;
	    // This element is unique to the DataManager Source
		
	    public const int TRG_UNIQUE = 2;
	    // This element is unique to the Database Source
	    private IStoredProcedure srcSP = null;
	    /// <summary>
	    /// Either srcSP or trgSP may be null; the constructor uses a null one to set the opposite
	    /// uniqueness flag.
	    /// </summary>
	    private IStoredProcedure trgSP = null;
	    /// <summary>
	    /// Scratch buffers for the source and target parameters. Creating an SPParameterConsumer
	    /// clears one of them, and its enumeration refills it, so each holds the parameters from
	    /// the latest enumeration of that side.
	    /// </summary>
	    private System.Collections.ArrayList vSPSrcParameter;
	    private System.Collections.ArrayList vSPTrgParameter;
	    private string tableName = null;
	    /// <summary>
	    /// The two flags are set independently, by the constructor or by setDMUnique/setDBUnique,
	    /// and nothing in this class clears them.
	    /// </summary>
	    internal bool sourceUnique = false;
	    internal bool targetUnique = false;
	    private string storedProcedurePackageName = null;
	    private StoredProcedureLabel label;
	    private UtilityForCompare util;
	    /// <summary>
	    /// Database type code, where 0 means none resolved yet. The write methods test it against
	    /// fixed sets of codes to decide which optional rows to produce.
	    /// </summary>
	    private sbyte dbType;
	    /// <summary>
	    /// Supplies the localized labels written for the null-input action.
	    /// </summary>
	    private ResourceLoader resourceLoader;
		
	    /// <summary>
	    /// Zeroes dbType, which the constructor's lookups test, so this must run before them.
	    /// </summary>
	    private void  InitBlock()
	    {
	        vSPSrcParameter = new System.Collections.ArrayList(10);
	        vSPTrgParameter = new System.Collections.ArrayList(10);
	        label = new StoredProcedureLabel(this);
	        this.util = new UtilityForCompare();
	        dbType = 0;
	        resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
	    }
		
		/// <summary> Creates a new StoredProcedureDifference with the Input StoredProcedures, and the compareWizardInteraction.
		/// @param srcSP The source StoredProcedure
		/// @param trgSP The target StoredProcedure
		/// @param wizardInteraction The object to be used to affect the GUI
		/// </summary>
		public StoredProcedureDifference(IStoredProcedure srcSP, IStoredProcedure trgSP, ICompareWizardInteraction wizardInteraction):base(wizardInteraction)
        {
            InitBlock();
            
            // A missing source means the procedure exists only on the target side, and the
            // reverse; if both are null, both flags end up set.
            if (srcSP == null)
                targetUnique = true;
            if (trgSP == null)
                sourceUnique = true;
            
            this.srcSP = srcSP;
            this.trgSP = trgSP;
            
            // The source's database wins. The target is consulted only when the source is null,
            // has no owning database, or reports type 0. For example, a source whose database has
            // type 3 and a target whose database has type 9 give dbType 3.
            if (srcSP != null)
            {
                if (dbType == 0)
                {
                    // Assumes the procedure has an owning package and the package has an owning
                    // schema; only a missing database is tolerated here.
                    com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase owningDatabase = srcSP.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase;
                    if (owningDatabase != null)
                        dbType = owningDatabase.DatabaseType;
                }
            }
            
            if (trgSP != null)
            {
                if (dbType == 0)
                {
                    com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase owningDatabase = trgSP.getOwningStoredProcedurePackage().OwingSchema.OwningDatabase;
                    if (owningDatabase != null)
                        dbType = owningDatabase.DatabaseType;
                }
            }
		}
		
		
		/// <summary> Sets the sourceUnique var to true
		/// This designates this StoredProcedure as being Unique to the DM Source
		/// <supplement>  MainProcess</supplement>
		/// </summary>
		public virtual void  setDMUnique()
		{
		    // Neither setter clears the opposite flag; if both end up set,
		    // writeStoredProcedureUnique describes the target because it tests TargetUnique first.
		    sourceUnique = true;
		}
		
		/// <summary> Sets the targetUnique var to true
		/// This designates this StoredProcedure as being Unique to the DB Source
		/// <supplement>  MainProcess</supplement>
		/// </summary>
		public virtual void  setDBUnique()
		{
		    targetUnique = true;
		}
		
		/// <summary> Returns the Source StoredProcedure's name to the target if the source
		/// is DM Unique, or the target DataBase Stored Procedure's name to the the source if
		/// the source is DB Unique.
		/// </summary>
		/// <returns> an ArrayList containing the updated StoredProcedure 
		/// <supplement>  SyncOp</supplement>
		/// </returns>
		public virtual System.Collections.ArrayList writeStoredProcedureUnique()
		{
		    // Rows are added in a fixed order of codes 53 through 62, and optional rows are
		    // skipped rather than added with empty values.
		    System.Collections.ArrayList vsi = new System.Collections.ArrayList(10);
		    IStoredProcedure sp = null;
		    // When TargetUnique is set, the target procedure is described and every value below
		    // goes into DBValue; otherwise the source is described and values go into DMValue.
		    if (TargetUnique)
		        sp = TrgStoredProcedure;
		    else
		        sp = SrcStoredProcedure;

		    // Every row carries the same identifying fields: the procedure name, its package name
		    // and the shortened forms of both.
		    ISyncItem si = new SyncItem(sp.getName());
		    si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		    si.ShortenName = sp.ShortenName;
		    si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		    si.AttributeType = 53;
		    if (TargetUnique)
		        si.DBValue = sp.getName();
		    else
		        si.DMValue = sp.getName();
		    vsi.Add(si);
		    
		    // The comment row appears only when the comparison includes comments.
		    if (CommentsIncluded)
            {
                si = new SyncItem(sp.getName());
                si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
                si.ShortenName = sp.ShortenName;
                si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
                si.AttributeType = 54;
                if (TargetUnique)
                    si.DBValue = sp.getComment();
                else
                    si.DMValue = sp.getComment();
                vsi.Add(si);
		    }
		    
		    si = new SyncItem(sp.getName());
		    si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		    si.ShortenName = sp.ShortenName;
		    si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		    si.AttributeType = 55;
		    string procType = sp.ProcType;
		    if (TargetUnique)
		        si.DBValue = procType;
		    else
		        si.DMValue = procType;
		    vsi.Add(si);
		    
		    // Added only for procedures that report support for a null-input action. The value is
		    // a localized label chosen by ReturnedNull, not the boolean itself.
		    if (sp.querySupportsStoredProcedureNullInputAction())
		    {
		        si = new SyncItem(sp.getName());
		        si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 56;
		        string nullInput = null;
		        if (sp.ReturnedNull)
		            nullInput = resourceLoader.queryString(FeatureID_Fields.databaseFeature + DatabaseMessageID_Fields.DB_REVERSE_ENG_SP_NULL_INPUT_OPT_RET_NULL);
		        else
		            nullInput = resourceLoader.queryString(FeatureID_Fields.databaseFeature + DatabaseMessageID_Fields.DB_REVERSE_ENG_SP_NULL_INPUT_OPT_CALL_SP);
		        if (TargetUnique)
		            si.DBValue = nullInput;
		        else
		            si.DMValue = nullInput;
		        vsi.Add(si);
		    }
		    
		    // The language row appears only for type codes 1 to 5, 9, 10 and 11; the same set
		    // gates the external-name row further down.
		    if (dbType == 1 || dbType == 2 || dbType == 3 || dbType == 4 || dbType == 5 || dbType == 9 || dbType == 11 || dbType == 10)
		    {
		        si = new SyncItem(sp.getName());
		        si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 57;
		        string spLang = sp.Language;
		        if (TargetUnique)
		            si.DBValue = spLang;
		        else
		            si.DMValue = spLang;
		        vsi.Add(si);
		    }
		    
		    // Deterministic and parameter-style rows appear only for codes 1 to 5, a subset of the
		    // set above; deterministic is written as YES or NO.
		    if (dbType == 1 || dbType == 2 || dbType == 3 || dbType == 4 || dbType == 5)
		    {
		        si = new SyncItem(sp.getName());
		        si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 58;
		        string det = sp.Deterministic?"YES":"NO";
		        if (TargetUnique)
		            si.DBValue = det;
		        else
		            si.DMValue = det;
		        vsi.Add(si);
		        si = new SyncItem(sp.getName());
		        si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 59;
		        string pStyle = sp.ParameterStyle;
		        if (TargetUnique)
		            si.DBValue = pStyle;
		        else
		            si.DMValue = pStyle;
		        vsi.Add(si);
		    }
			
		    // Refills the source buffer when SourceUnique is set, otherwise the target buffer.
		    // When exactly one flag is set, this is the buffer the parameter row below reads.
		    if (SourceUnique)
                sp.enumerateStoredProcedureParameters(new SPParameterConsumer(this, SRC_UNIQUE));
            else
                sp.enumerateStoredProcedureParameters(new SPParameterConsumer(this, TRG_UNIQUE));
		    
		    si = new SyncItem(sp.getName());
		    si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		    si.ShortenName = sp.ShortenName;
		    si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		    si.AttributeType = 60;
		    // All parameters are joined into one value, so a procedure with no parameters still
		    // gets this row, holding an empty string.
		    string paramList = makeParamListString(TargetUnique?TrgParamList:SrcParamList);
		    if (TargetUnique)
		        si.DBValue = paramList;
		    else
		        si.DMValue = paramList;
		    vsi.Add(si);

		    if (dbType == 1 || dbType == 2 || dbType == 3 || dbType == 4 || dbType == 5 || dbType == 9 || dbType == 11 || dbType == 10)
		    {
		        si = new SyncItem(sp.getName());
		        si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 61;
		        string externalName = sp.ExternalName;
		        if (TargetUnique)
		            si.DBValue = externalName;
		        else
		            si.DMValue = externalName;
		        vsi.Add(si);
		    }
		    
		    // The body row is skipped only when the body is null; an empty body still produces a
		    // row.
		    string tmpBody = sp.ActionBody;
		    if (tmpBody != null)
		    {
		        si = new SyncItem(sp.getName());
		        si.StoredProcedurePackageName = sp.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 62;
		        if (TargetUnique)
		            si.DBValue = tmpBody;
		        else
		            si.DMValue = tmpBody;
		        vsi.Add(si);
		    }
		    
		    return vsi;
		}
		
		/// <summary> Returns the Difference between this StoredProcedure's target and source.
		/// The name is always listed; every other attribute is listed only where the
		/// source (DM) StoredProcedure and the target (DataBase) StoredProcedure differ.
		/// </summary>
		/// <returns> ArrayList containing the differences in the two SPs<p>
		/// <supplement>  MainProcess</supplement>
		/// </returns>
		public virtual System.Collections.ArrayList writeStoredProcedureDifference()
		{
		    // Reads every compared attribute from both procedures, so both must be present. Every
		    // row puts the target's value in DBValue and the source's value in DMValue.
		    System.Collections.ArrayList vsi = new System.Collections.ArrayList(10);
		    IStoredProcedure sp1 = SrcStoredProcedure;
		    IStoredProcedure sp2 = TrgStoredProcedure;
		    // The name row is added unconditionally, so the result always has at least one item
		    // even when nothing else differs.
		    ISyncItem si = new SyncItem(sp1.getName());
		    si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		    si.ShortenName = sp1.ShortenName;
		    si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		    si.AttributeType = 53;
		    si.DBValue = sp2.getName();
		    si.DMValue = sp1.getName();
		    vsi.Add(si);
		    
		    // Comments are compared with exact, case-sensitive equality, and no row is added when
		    // comments are excluded.
		    if (!sp1.getComment().Equals(sp2.getComment()) && CommentsIncluded)
		    {
		        si = new SyncItem(sp1.getName());
		        si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp1.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 54;
		        si.DBValue = sp2.getComment();
		        si.DMValue = sp1.getComment();
		        vsi.Add(si);
		    }
		    
		    if (!sp1.ProcType.Equals(sp2.ProcType))
		    {
		        si = new SyncItem(sp1.getName());
		        si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp1.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 55;
		        si.DBValue = sp2.ProcType;
		        si.DMValue = sp1.ProcType;
		        vsi.Add(si);
		    }
		    
		    // Support is taken from the source procedure. Both ReturnedNull values are turned into
		    // localized labels, so the row shows text on each side.
		    if (sp1.ReturnedNull != sp2.ReturnedNull && sp1.querySupportsStoredProcedureNullInputAction())
		    {
		        si = new SyncItem(sp1.getName());
		        si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp1.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 56;
		        string dbNullInput = null;
		        string srcNullInput = null;
		        if (sp2.ReturnedNull)
		            dbNullInput = resourceLoader.queryString(FeatureID_Fields.databaseFeature + DatabaseMessageID_Fields.DB_REVERSE_ENG_SP_NULL_INPUT_OPT_RET_NULL);
		        else
		            dbNullInput = resourceLoader.queryString(FeatureID_Fields.databaseFeature + DatabaseMessageID_Fields.DB_REVERSE_ENG_SP_NULL_INPUT_OPT_CALL_SP);
		        if (sp1.ReturnedNull)
		            srcNullInput = resourceLoader.queryString(FeatureID_Fields.databaseFeature + DatabaseMessageID_Fields.DB_REVERSE_ENG_SP_NULL_INPUT_OPT_RET_NULL);
		        else
		            srcNullInput = resourceLoader.queryString(FeatureID_Fields.databaseFeature + DatabaseMessageID_Fields.DB_REVERSE_ENG_SP_NULL_INPUT_OPT_CALL_SP);
		        si.DBValue = dbNullInput;
		        si.DMValue = srcNullInput;
		        vsi.Add(si);
		    }
		    
		    // Language is compared after upper-casing both sides, so "sql" and "SQL" produce no
		    // row; when a row is added, it keeps each side's original casing.
		    if (dbType == 1 || dbType == 2 || dbType == 3 || dbType == 4 || dbType == 5 || dbType == 9 || dbType == 10 || dbType == 11)
		        if (!sp1.Language.ToUpper().Equals(sp2.Language.ToUpper()))
		    {
		        si = new SyncItem(sp1.getName());
		        si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp1.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 57;
		        si.DBValue = sp2.Language;
		        si.DMValue = sp1.Language;
		        vsi.Add(si);
		    }
		    
		    // For codes 1 to 5 only; parameter style uses exact string comparison.
		    if (dbType == 1 || dbType == 2 || dbType == 3 || dbType == 4 || dbType == 5)
		    {
		        if (sp1.Deterministic != sp2.Deterministic)
		        {
		            si = new SyncItem(sp1.getName());
		            si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		            si.ShortenName = sp1.ShortenName;
		            si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		            si.AttributeType = 58;
		            si.DBValue = sp2.Deterministic?"YES":"NO";
		            si.DMValue = sp1.Deterministic?"YES":"NO";
		            vsi.Add(si);
		        }
		        if (!sp1.ParameterStyle.Equals(sp2.ParameterStyle))
		        {
		            si = new SyncItem(sp1.getName());
		            si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		            si.ShortenName = sp1.ShortenName;
		            si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		            si.AttributeType = 59;
		            si.DBValue = sp2.ParameterStyle;
		            si.DMValue = sp1.ParameterStyle;
		            vsi.Add(si);
		        }
		    }
		    
		    // Rebuilds both parameter buffers and returns the source text at index 0 and the
		    // target text at index 1, each holding only mismatched or one-sided parameters.
		    string[] paramDiff = differenceBetweenSrcAndTrgParameter();
		    // A row appears when either side has text. A side with nothing to report keeps its
		    // value unset on the SyncItem instead of an empty string.
		    if (paramDiff[0].Length > 0 || paramDiff[1].Length > 0)
		    {
		        si = new SyncItem(sp1.getName());
		        si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp1.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 60;
		        if (paramDiff[1].Length > 0)
		            si.DBValue = paramDiff[1];
		        if (paramDiff[0].Length > 0)
		            si.DMValue = paramDiff[0];
		        vsi.Add(si);
		    }
		    
		    // External name uses exact comparison over the same code set as language.
		    if (dbType == 1 || dbType == 2 || dbType == 3 || dbType == 4 || dbType == 5 || dbType == 9 || dbType == 11 || dbType == 10)
		        if (!sp1.ExternalName.Equals(sp2.ExternalName))
		    {
		        si = new SyncItem(sp1.getName());
		        si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp1.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 61;
		        si.DBValue = sp2.ExternalName;
		        si.DMValue = sp1.ExternalName;
		        vsi.Add(si);
		    }
			
		    // Bodies are compared with exact equality, so a change in whitespace or case alone
		    // produces a row.
		    if (!sp1.ActionBody.Equals(sp2.ActionBody))
		    {
		        si = new SyncItem(sp1.getName());
		        si.StoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().getName();
		        si.ShortenName = sp1.ShortenName;
		        si.ShortenStoredProcedurePackageName = sp1.getOwningStoredProcedurePackage().ShortenName;
		        si.AttributeType = 62;
		        si.DBValue = sp2.ActionBody;
		        si.DMValue = sp1.ActionBody;
		        vsi.Add(si);
		    }
		    return vsi;
		}
		
		
		
		//Auxiliary methods for the "Get Parameter Difference"
		private System.String makeParamListString(System.Collections.ArrayList spParamList)
		{
			
		    // Joins the rendered parameters with ", " and no trailing separator. An empty list
		    // gives "", and two parameters rendered as A and B give "A, B".
		    System.String listString = "";
		    
		    for (int i = 0; i < spParamList.Count; i++)
		    {
		        IStoredProcedureParameter spParam = ((IStoredProcedureParameter) spParamList[i]);
		        listString = listString + makeParamString(spParam) + ((i == spParamList.Count - 1)?"":", ");
		    }
		    
		    return listString;
		}
		
		/// <summary>
		/// Renders the name, direction text and type name separated by spaces, followed by
		/// precision and scale in parentheses, then size in its own parentheses. For example, name
		/// id, direction text IN, type DECIMAL, precision 10, scale 2 and no size give "id IN
		/// DECIMAL(10,2)"; scale is written only when precision is defined.
		/// </summary>
		private System.String makeParamString(IStoredProcedureParameter spParam)
		{
			
		    System.String paramString = "";
		    paramString = paramString + spParam.getName() + " ";
		    paramString = paramString + spParam.ParameterDirection + " ";
		    paramString = paramString + spParam.DataTypeName;
		    if (spParam.DataTypePrecisionDefined)
		    {
		        paramString = paramString + "(" + spParam.DataTypePrecision;
		        if (spParam.DataTypeScaleDefined)
		            paramString = paramString + "," + spParam.DataTypeScale;
		        paramString = paramString + ")";
		    }
		    // Size is checked separately from precision, so a parameter that defines both gets two
		    // groups, such as "DECIMAL(10,2)(8)".
		    if (spParam.DataTypeSizeDefined)
		        paramString = paramString + "(" + spParam.DataTypeSize + ")";
		    return paramString;
		}
		
		/// <summary>
		/// Matches parameters by name. A matched pair is reported on both sides only when
		/// isStoredProcedureParamEqual finds a difference. An unmatched source parameter is
		/// reported on the source side, and a target parameter that is never matched is reported on
		/// the target side.
		/// </summary>
		private string[] differenceBetweenSrcAndTrgParameter()
		{
			
		    System.String[] returnElements = new System.String[2];
		    System.String srcElementString = "";
		    System.String trgElementString = "";
		    
		    // Both buffers are refilled first because the loops below iterate them, and each
		    // consumer's constructor discards stale contents.
		    SrcStoredProcedure.enumerateStoredProcedureParameters(new SPParameterConsumer(this, SRC_UNIQUE));
		    TrgStoredProcedure.enumerateStoredProcedureParameters(new SPParameterConsumer(this, TRG_UNIQUE));
		    
		    for (int i = 0; i < SrcParamList.Count; i++)
		    {
		            IStoredProcedureParameter srcParam = (IStoredProcedureParameter)SrcParamList[i];
		            IStoredProcedureParameter trgParam = null;
		            // The lookup goes through the target procedure itself, not the buffer, so a
		            // match is whatever getStoredProcedureParameter returns for that name.
		            trgParam = TrgStoredProcedure.getStoredProcedureParameter(srcParam.getName());
		            if (trgParam != null)
		            {
		                if (!isStoredProcedureParamEqual(srcParam, trgParam))
		                {
		                    if (srcElementString.Length > 0)
		                        srcElementString += ", ";
		                    if (trgElementString.Length > 0)
		                        trgElementString += ", ";
		                    srcElementString += makeParamString(srcParam);
		                    trgElementString += makeParamString(trgParam);
		                }
		                // Matched target parameters are marked whether or not they differ, so the
		                // second loop reports only target parameters with no source counterpart.
		                // Example: source "a INT, b INT" and target "a BIGINT, c INT" give source
		                // text for a and b, and target text for a and c.
		                trgParam.setAsAlreadyVisited();
		            }
		            else
		            {
		                if (srcElementString.Length > 0)
		                    srcElementString += ", ";
		                srcElementString += makeParamString(srcParam);
		               
		            }
		    }
		    
		    for (int i = 0; i < TrgParamList.Count; i++)
		    {
		    	IStoredProcedureParameter trgParam = (IStoredProcedureParameter)TrgParamList[i];
		        // Relies on the marks that the first loop set on the parameter objects themselves.
		        if (trgParam.hasNotAlreadyVisited())
		        {
		            if (trgElementString.Length > 0)
		                trgElementString += ", ";
		            trgElementString += makeParamString(trgParam);
		        }
		    }
		    
		    returnElements[0] = srcElementString;
		    returnElements[1] = trgElementString;
		    return returnElements;
		}
		
		/// <summary>
		/// Returns false when the name, type name or direction type differs, when only one side
		/// defines precision or scale, when both define them with different values, or when only
		/// one side has a configurable length. Every check runs, and each can only move the result
		/// from true to false.
		/// </summary>
		private bool isStoredProcedureParamEqual(IStoredProcedureParameter srcParam, IStoredProcedureParameter trgParam)
		{
			
		    bool result = true;
		    if (!srcParam.getName().Equals(trgParam.getName()) || !srcParam.DataTypeName.Equals(trgParam.DataTypeName) || srcParam.ParameterDirectionType != trgParam.ParameterDirectionType)
		        result = false;
		    if (srcParam.DataTypePrecisionDefined != trgParam.DataTypePrecisionDefined)
		    {
		        result = false;
		    }
		    else
		    {
		        if (srcParam.DataTypePrecisionDefined && trgParam.DataTypePrecision != srcParam.DataTypePrecision)
		            result = false;
		    }
		    if (srcParam.DataTypeScaleDefined != trgParam.DataTypeScaleDefined)
		    {
		        result = false;
		    }
		    else
		    {
		        if (srcParam.DataTypeScaleDefined && trgParam.DataTypeScale != srcParam.DataTypeScale)
		            result = false;
		    }
		    if (srcParam.queryIsLengthConfigurable() != trgParam.queryIsLengthConfigurable())
		        result = false;
		    return result;
		}
		
		public virtual IStoredProcedure SrcStoredProcedure
		{
			get
			{
				return srcSP;
			}
		}
		public virtual IStoredProcedure TrgStoredProcedure
		{
			get
			{
				return trgSP;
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
		private System.Collections.ArrayList SrcParamList
		{
			get
			{
				return vSPSrcParameter;
			}
		}
		private System.Collections.ArrayList TrgParamList
		{
			get
			{
				return vSPTrgParameter;
			}
		}
		public virtual string StoredProcedurePackageName
		{
			get
			{
				return storedProcedurePackageName;
			}
			
			set
			{
				storedProcedurePackageName = value;
			}
			
		}
		
	    /// <summary>
	    /// Collects the parameters reported by enumerateStoredProcedureParameters into one of the
	    /// enclosing instance's buffers: SRC_UNIQUE selects the source buffer, TRG_UNIQUE the
	    /// target, and any other value collects nothing.
	    /// </summary>
	    private class SPParameterConsumer : IStoredProcedureParameterConsumer
	    {
	        private void  InitBlock(StoredProcedureDifference enclosingInstance)
	        {
	            this.enclosingInstance = enclosingInstance;
	        }
	        private StoredProcedureDifference enclosingInstance;
	        public StoredProcedureDifference Enclosing_Instance
	        {
	            get
	            {
	                return enclosingInstance;
	            }
	        }
	        private int type = 0;
	        /// <summary>
	        /// Creating a consumer empties its buffer at once, so creating one and then enumerating
	        /// replaces the previous list instead of appending to it.
	        /// </summary>
	        public SPParameterConsumer(StoredProcedureDifference enclosingInstance, int type)
	        {
	            InitBlock(enclosingInstance);
	            this.type = type;
	            if (type == SRC_UNIQUE)
	                if (Enclosing_Instance.vSPSrcParameter.Count > 0)
                    {
                        System.Collections.ArrayList temp = Enclosing_Instance.vSPSrcParameter;
                        temp.RemoveRange(0, temp.Count);
                    }
	            if (type == TRG_UNIQUE)
	                if (Enclosing_Instance.vSPTrgParameter.Count > 0)
                    {
                        System.Collections.ArrayList temp = Enclosing_Instance.vSPTrgParameter;
                        temp.RemoveRange(0, temp.Count);
                    }
	        }
			
	        /// <summary>
	        /// Appends parameters in the order the procedure reports them, which is the order
	        /// makeParamListString prints.
	        /// </summary>
	        public virtual void  consumeStoredProcedureParameter(IStoredProcedureParameter spParam)
	        {
	            if (type == SRC_UNIQUE)
	                Enclosing_Instance.vSPSrcParameter.Add(spParam);
	            if (type == TRG_UNIQUE)
	                Enclosing_Instance.vSPTrgParameter.Add(spParam);
	        }
	    }
		
		/// <summary>
		/// Fixed names: index 0 holds "Procedure" and index 1 holds "Function", set once by the
		/// static constructor.
		/// </summary>
		private static readonly System.String[] availableStoredProcedureTypeNames;
		static StoredProcedureDifference()
		{
		    {
		        availableStoredProcedureTypeNames = new System.String[2];
		        availableStoredProcedureTypeNames[1] = "Function";
		        availableStoredProcedureTypeNames[0] = "Procedure";
		    }
		}
	}
}
