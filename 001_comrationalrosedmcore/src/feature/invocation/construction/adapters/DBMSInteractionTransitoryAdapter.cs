using System;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// Exposes the target database system of a domain package as a name property; the name is
	/// mapped to an sbyte index that is stored on the package.
	/// </summary>
	public class DBMSInteractionTransitoryAdapter : com.rational.rose.dm.core.collaboration.interaction.modelElements.IDBMSInteraction
	{
	    /// <summary>
	    /// Always true, even though ShortenName below ignores writes and returns an empty string.
	    /// </summary>
	    public virtual bool ShortenNameEngine { get { return true; } }

        /// <summary>
        /// Cached display name; it only changes when a setter finds a matching index, so an unknown
        /// name leaves both it and the package untouched.
        /// </summary>
        private string DBMSName;
		
		public virtual System.String Name { 
			get { return DBMSName; } 
			set { 
				try {
                    // Tries indices 0 to 5 against the package's name table and stops at the first
                    // exact, case-sensitive match; a null value matches nothing, and the loop
                    // bound must follow the number of database systems the package knows.
                    for (int index = 0; index < 6; index++) 
                    {
                        if (value != null && value.Equals(DomainPackage.queryDBMSName((System.SByte) index)))
                        {
							DBMSName = value;
							// The cached name is written before the package; if this assignment
							// throws, DBMSName already holds the new value while the package keeps
							// the old one.
							DomainPackage.DBMS = (System.SByte)index;
							break;
						}
					}
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DomainPackageAlreadyAssociatedWithDomainException PackageAssociated) {
					/// It a common mistake for the tool user to incorrectly expect that they can change the DBMS of the in-context
					/// domain package in order to change the output of the forward-engineer (DDL generation) process.
					/// To guard against this (likley) user error, sensitive logic has been added to the DBMS property of the transient
					/// model to detect the moment when the user is attempting to violate this rule.  Programatic attempts to do this
					/// (through the feature API) are programatic bugs and should not be worried about.  We must, however, trap the
					/// programatic bugs that might happen because the negotiation protocol (reciprocal estalisshment protocol) between 
					/// the rule logic and the GUI is now cached.
					throw new com.rational.rose.dm.util.InvalidOperationException(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN);
				}
			} 
		}
		/// <summary>
		/// Read-only alias for domainPackage, which is set once in the constructor and never
		/// replaced.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage DomainPackage
		{
			get {
				return this.domainPackage;
			}
			
		}

        /// <summary>
        /// Comment and ShortenName always read as an empty string and ignore writes.
        /// </summary>
        public virtual string Comment 
        {
            get { return ""; }
            set {}
        }
        
        public virtual string ShortenName 
        {
            get { return ""; }
            set {}
        }
		
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage = null;
				
		/// <summary>
		/// The given name is not checked against the package's DBMS, so Name shows it until a
		/// successful set replaces it.
		/// </summary>
		public DBMSInteractionTransitoryAdapter(System.String DBMSName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage)
		{
			this.domainPackage = domainPackage;
			this.DBMSName = DBMSName;
		}
				
		public virtual string getName()
		{
			return this.DBMSName;
		}
		
		/// <summary>
		/// Same mapping as the Name setter, but a null argument throws on DBMSName.Equals instead
		/// of being ignored.
		/// </summary>
		public virtual void setName(System.String DBMSName)
		{
			try 
			{
				for (int index = 0; index < 6; index++) 
				{
					if (DBMSName.Equals(DomainPackage.queryDBMSName((System.SByte) index)))
					{
						this.DBMSName = DBMSName;
						DomainPackage.DBMS = (System.SByte)index;
						break;
					}
				}
			}
			catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DomainPackageAlreadyAssociatedWithDomainException PackageAssociated) 
			{
				// Turns the model's exception into the editing feature's error so the dialog can
				// report it; the original exception is not passed along.
				throw new com.rational.rose.dm.util.InvalidOperationException(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN);
			}
		}
		
		/// <summary>
		/// abort and commit do nothing and always report success, because changes go straight to
		/// the domain package when they are made.
		/// </summary>
		public virtual bool abort()
		{
			return true;
		}
		
		public virtual bool commit()
		{
			return true;
		}
		
		/// <summary>
		/// Always 0; queryNameLengthValid always returns true, so this limit is never enforced.
		/// </summary>
		public virtual System.Int32 queryMaxNameLength () {
			return 0;
		}

		public virtual System.Int32 queryMaxCommentLength ()	{
			return 0;
		}
		
		public virtual System.Boolean queryNameLengthValid () {
			return true;
		}
	}
}
