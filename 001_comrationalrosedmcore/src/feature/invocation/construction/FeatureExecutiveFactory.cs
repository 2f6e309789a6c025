/*
 * Picks a platform-specific feature executive factory once, at construction, and then turns the
 * current action into a feature executive. The constructor asks the add-in for its platform and
 * keeps a delegate factory built from the action context, model store seed, user interaction
 * connection and element identifier. createFeatureExecutive reads the operation code and entity
 * type code from that delegate's action context. It picks a branch by operation and then by entity
 * type, and asks the delegate to build the matching executive. A known operation with an unhandled
 * entity type yields a void executive, and an operation code outside the switch yields a
 * not-implemented executive.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction {
	
	using AddInInfo = com.rational.rose.dm.core.collaboration.interaction.AddInInfo;
	using DublinFeatureExecutiveFactory = com.rational.rose.dm.platform.dublin.feature.invocation.construction.DublinFeatureExecutiveFactory;
	using IFeatureExecutive = com.rational.rose.dm.core.feature.services.IFeatureExecutive;
	
	public class FeatureExecutiveFactory
	{
        /// <summary>
        /// The four arguments are used only to build the Dublin delegate, which holds them from
        /// then on; on the Reno platform they are dropped.
        /// </summary>
        public FeatureExecutiveFactory(IActionContext actionContext , IPersistentModelStoreSeed persistentModelStoreSeed , IUserInteractionConnection userInteractionConnection , IElementIdentifier elementIdentifier )
        {
            // The platform is read once here, and the delegate is assigned nowhere else, so an
            // instance keeps the delegate chosen at construction.
            AddInInfo addInInfo = AddInInfo.queryAddInInfo();
            // Only the Dublin platform gets a delegate, built from all four constructor arguments.
            if ( AddInInfo.ROSE_DUBLIN == addInInfo.Platform )
                featureExecutiveFactory = new DublinFeatureExecutiveFactory
                    ( actionContext , persistentModelStoreSeed , userInteractionConnection , elementIdentifier );
            else
            {
                // Reno returns early, so construction succeeds with the delegate left at its null
                // initializer; a platform value that is neither Dublin nor Reno aborts
                // construction with a SystemException.
                if ( AddInInfo.ROSE_RENO == addInInfo.Platform )
                // do nothing because they are unsupported
                    return;
                else
                    throw new System.SystemException ( "Uh oh... Unknown Rose platform!" );
            }
        }
		
		/// <summary>
		/// Delegate that builds every executive this class returns; it also carries the action
		/// context that the dispatch reads. It is set only by the Dublin branch of the constructor.
		/// </summary>
		private AbstractFeatureExecutiveFactory featureExecutiveFactory = null;
		
		/// <summary>
		/// The delegate is read without a null check, so this method relies on the constructor
		/// having taken the Dublin branch. Each inner switch or if returns on every path, including
		/// its default, so no outer case falls through to the next one. For example, operation
		/// _EDIT with entity _EDIT_TABLE returns editTableFeatureExecutive, _EDIT with an unlisted
		/// entity code returns a void executive, and an unlisted operation code returns a
		/// not-implemented executive.
		/// </summary>
		public virtual IFeatureExecutive createFeatureExecutive ( )
        {
			
			// Both codes are read once, before dispatch, so the choice reflects the action context
			// as it stands at this call.
			int actionType = featureExecutiveFactory.ActionContext.ActionEntityOperation;
			int actionEntityType = featureExecutiveFactory.ActionContext.ActionEntityType;
			switch ( actionType )
            {
				// Add branch: each listed entity type maps to its own add executive, and any
				// entity code not listed here gets the void executive from the default.
				case ActionOperations._ADD:
					{
						switch ( actionEntityType )
                        {
							case ActionEntityTypes._ADD_DOMAIN_PACKAGE:
								return featureExecutiveFactory.addDomainPackageFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_DOMAIN:
								return featureExecutiveFactory.addDomainFeatureExecutive ( );

							case ActionEntityTypes._ADD_SCHEMA:
								return featureExecutiveFactory.addSchemaFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_DATABASE:
								return featureExecutiveFactory.addDatabaseFeatureExecutive ( );

                            case ActionEntityTypes._ADD_TABLE_SPACE:
                                return featureExecutiveFactory.addTableSpaceFeatureExecutive();

							case ActionEntityTypes._ADD_TABLE:
								return featureExecutiveFactory.addTableFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_TRIGGER:
								return featureExecutiveFactory.addTriggerFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_COLUMN:
								return featureExecutiveFactory.addColumnFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_NON_IDENTIFYING_RELATIONSHIP:
								return featureExecutiveFactory.addNonIdentifyingRelationshipFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_IDENTIFYING_RELATIONSHIP:
								return featureExecutiveFactory.addIdentifyingRelationshipFeatureExecutive ( );

							case ActionEntityTypes._ADD_STORED_PROCEDURE_PACKAGE:
								return featureExecutiveFactory.addStoredProcedurePackageFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_STORED_PROCEDURE:
								return featureExecutiveFactory.addStoredProcedureFeatureExecutive ( );
							
							case ActionEntityTypes._ADD_VIEW:
								return featureExecutiveFactory.addViewFeatureExecutive ( );
                            // A view dependency has an add executive here, while its edit case
                            // below gets only the void executive.
                            case ActionEntityTypes._ADD_VIEW_DEPENDENCY:
                                return featureExecutiveFactory.addViewDependencyFeatureExecutive();
							
							default:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
						}
					}
				
				// Edit branch: every listed entity type has a dedicated edit executive except the
				// view dependency, which gets the same void executive as the default.
				case ActionOperations._EDIT:
					{
						switch ( actionEntityType )
                        {
							case ActionEntityTypes._EDIT_DOMAIN_PACKAGE:
								return featureExecutiveFactory.editDomainPackageFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_DOMAIN:
								return featureExecutiveFactory.editDomainFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_DOMAIN_COLUMN:
								return featureExecutiveFactory.editDomainColumnFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_DOMAIN_CHECK_CONSTRAINT:
								return featureExecutiveFactory.editDomainCheckConstraintFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_SCHEMA:
								return featureExecutiveFactory.editSchemaFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_DATABASE:
								return featureExecutiveFactory.editDatabaseFeatureExecutive ( );
							
                            case ActionEntityTypes._EDIT_TABLE_SPACE:
                                return featureExecutiveFactory.editTableSpaceFeatureExecutive();

							case ActionEntityTypes._EDIT_TABLE:
								return featureExecutiveFactory.editTableFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_TRIGGER:
								return featureExecutiveFactory.editTriggerFeatureExecutive ( );

							case ActionEntityTypes._EDIT_CHECK_CONSTRAINT:
								return featureExecutiveFactory.editCheckConstraintFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_COLUMN:
								return featureExecutiveFactory.editColumnFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_UNIQUE_CONSTRAINT:
								return featureExecutiveFactory.editUniqueConstraintFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_FOREIGN_KEY:
								return featureExecutiveFactory.editForeignKeyFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_INDEX:
								return featureExecutiveFactory.editIndexFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_RELATIONSHIP_ROLE:
								return featureExecutiveFactory.editRelationshipRoleFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_RELATIONSHIP:
								return featureExecutiveFactory.editRelationshipFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_NON_IDENTIFYING_RELATIONSHIP:
								return featureExecutiveFactory.editNonIdentifyingRelationshipFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_IDENTIFYING_RELATIONSHIP:
								return featureExecutiveFactory.editIdentifyingRelationshipFeatureExecutive ( );

							case ActionEntityTypes._EDIT_STORED_PROCEDURE_PACKAGE:
								return featureExecutiveFactory.editStoredProcedurePackageFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_STORED_PROCEDURE:
								return featureExecutiveFactory.editStoredProcedureFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_VIEW:
								return featureExecutiveFactory.editViewFeatureExecutive ( );

							// Listed explicitly but mapped to the void executive, so removing this
							// case would not change what an edit of a view dependency returns.
							case ActionEntityTypes._EDIT_VIEW_DEPENDENCY:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_VIEW_COLUMN:
								return featureExecutiveFactory.editViewColumnFeatureExecutive ( );
							
							case ActionEntityTypes._EDIT_VIEW_TRIGGER:
								return featureExecutiveFactory.editViewTriggerFeatureExecutive ( );

							default:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
						}
					}
				
				// Delete branch: domain package, domain column, domain check constraint, table
				// space, stored procedure package and stored procedure all map to the void
				// executive. Each of the other listed entity types gets its own delete executive,
				// and no domain delete case is listed, so that code also reaches the default.
				case ActionOperations._DELETE:
					{
						switch ( actionEntityType )
                        {
							case ActionEntityTypes._DELETE_DOMAIN_PACKAGE:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_DOMAIN_COLUMN:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_DOMAIN_CHECK_CONSTRAINT:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_SCHEMA:
								return featureExecutiveFactory.deleteSchemaFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_DATABASE:
								return featureExecutiveFactory.deleteDatabaseFeatureExecutive ( );

                            case ActionEntityTypes._DELETE_TABLE_SPACE:
                                // this feature is covered by the remove model elements feature
                                return featureExecutiveFactory.createVoidFeatureExecutive();

                            // A table space dependency has its own delete executive, unlike the
                            // table space itself above.
                            case ActionEntityTypes._DELETE_TABLE_SPACE_DEPENDENCY:
                                return featureExecutiveFactory.deleteTableSpaceDependencyFeatureExecutive();

                            case ActionEntityTypes._DELETE_TABLE:
								return featureExecutiveFactory.deleteTableFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_TRIGGER:
								return featureExecutiveFactory.deleteTriggerFeatureExecutive ( );

							case ActionEntityTypes._DELETE_CHECK_CONSTRAINT:
								return featureExecutiveFactory.deleteCheckConstraintFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_COLUMN:
								return featureExecutiveFactory.deleteColumnFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_UNIQUE_CONSTRAINT:
								return featureExecutiveFactory.deleteUniqueConstraintFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_FOREIGN_KEY:
								return featureExecutiveFactory.deleteForeignKeyFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_INDEX:
								return featureExecutiveFactory.deleteIndexFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_RELATIONSHIP:
								return featureExecutiveFactory.deleteRelationshipFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_NON_IDENTIFYING_RELATIONSHIP:
								return featureExecutiveFactory.deleteNonIdentifyingRelationshipFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_IDENTIFYING_RELATIONSHIP:
								return featureExecutiveFactory.deleteIdentifyingRelationshipFeatureExecutive ( );

							case ActionEntityTypes._DELETE_STORED_PROCEDURE_PACKAGE:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_STORED_PROCEDURE:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_VIEW:
								return featureExecutiveFactory.deleteViewFeatureExecutive ( );

							case ActionEntityTypes._DELETE_VIEW_DEPENDENCY:
								return featureExecutiveFactory.deleteViewDependencyFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_VIEW_COLUMN:
								return featureExecutiveFactory.deleteViewColumnFeatureExecutive ( );
							
							case ActionEntityTypes._DELETE_VIEW_TRIGGER:
								return featureExecutiveFactory.deleteViewTriggerFeatureExecutive ( );

							default:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
						}
					}
				
				// Update branch: only table, check constraint, column, unique constraint, foreign
				// key, index, relationship role and view dependency have update executives. Every
				// other listed code, and any unlisted one, gets the void executive.
				case ActionOperations._UPDATE:
					{
						switch ( actionEntityType )
                        {
							case ActionEntityTypes._UPDATE_DOMAIN_PACKAGE:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_DOMAIN_COLUMN:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_DOMAIN_CHECK_CONSTRAINT:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_SCHEMA:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_DATABASE:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );

							case ActionEntityTypes._UPDATE_TABLE:
								return featureExecutiveFactory.updateTableFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_TRIGGER:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_CHECK_CONSTRAINT:
								return featureExecutiveFactory.updateCheckConstraintFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_COLUMN:
								return featureExecutiveFactory.updateColumnFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_UNIQUE_CONSTRAINT:
								return featureExecutiveFactory.updateUniqueConstraintFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_FOREIGN_KEY:
								return featureExecutiveFactory.updateForeignKeyFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_INDEX:
								return featureExecutiveFactory.updateIndexFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_RELATIONSHIP_ROLE:
								return featureExecutiveFactory.updateRelationshipRoleFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_RELATIONSHIP:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_STORED_PROCEDURE_PACKAGE:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_STORED_PROCEDURE:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_VIEW:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );

							case ActionEntityTypes._UPDATE_VIEW_DEPENDENCY:
								return featureExecutiveFactory.updateViewDependencyFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_VIEW_COLUMN:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
							
							case ActionEntityTypes._UPDATE_VIEW_TRIGGER:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );

							default:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
						}
					}
				
				// Reverse engineering accepts a database or a script entity code; any other code
				// yields a void executive.
				case ActionOperations._REVERSEENGINEER:
					{
						switch ( actionEntityType )
                        {
							case ActionEntityTypes._REVERSEENGINEER_DATABASE:
								return featureExecutiveFactory.reverseEngineerDatabaseFeatureExecutive ( );
							
							case ActionEntityTypes._REVERSEENGINEER_SCRIPT:
								return featureExecutiveFactory.reverseEngineerScriptFeatureExecutive ( );

							default:
								return featureExecutiveFactory.createVoidFeatureExecutive ( );
						}
					}
				
				// Forward engineering builds separate executives for a schema and for a database.
				// The _FORWARDENGINEER_MULTIPLE_MULTIPLE code goes to the multiple-types
				// executive.
				case ActionOperations._FORWARDENGINEER:
				{
					switch ( actionEntityType )
                    {
                        case ActionEntityTypes._FORWARDENGINEER_SCHEMA:
                            return featureExecutiveFactory.forwardEngineerSchemaFeatureExecutive();

                        case ActionEntityTypes._FORWARDENGINEER_DATABASE:
                            return featureExecutiveFactory.forwardEngineerDatabaseFeatureExecutive();

                        case ActionEntityTypes._FORWARDENGINEER_MULTIPLE_MULTIPLE:
                            return featureExecutiveFactory.forwardEngineerMultipleTypesFeatureExecutive();

                        default:
                            return featureExecutiveFactory.createVoidFeatureExecutive();
						}
				}		
				
				// Schema comparison needs the entity code _COMPARE_DM_SCHEMA; any other code
				// yields a void executive, not the not-implemented one.
				case ActionOperations._COMPARE_SCHEMA:
					{
						if ( ActionEntityTypes._COMPARE_DM_SCHEMA == actionEntityType )
                        {
							return featureExecutiveFactory.compareDBSchemaFeatureExecutive ( );
						}
						return featureExecutiveFactory.createVoidFeatureExecutive ( );
					}
				
				// Tests the same _COMPARE_DM_SCHEMA entity code as the case above, so the
				// operation code alone decides between compareDBSchemaFeatureExecutive and
				// compareDM2OMSchemaFeatureExecutive.
				case ActionOperations._COMPARE_JDBCMETADATA:
					{
                        if (ActionEntityTypes._COMPARE_DM_SCHEMA == actionEntityType)
                        {
                            return featureExecutiveFactory.compareDM2OMSchemaFeatureExecutive();
                        }
						return featureExecutiveFactory.createVoidFeatureExecutive ( );
					}
				
				// This branch maps schema and table codes to the transformDM2OM executives. The
				// next branch maps object model package and class codes to the transformOM2DM
				// executives.
				case ActionOperations._TRANSFORM:
				{
					switch ( actionEntityType )
                    {
                        case ActionEntityTypes._TRANSFORM_SCHEMA:
                            return featureExecutiveFactory.transformDM2OMSchemaFeatureExecutive();

                        case ActionEntityTypes._TRANSFORM_TABLE:
                            return featureExecutiveFactory.transformDM2OMTableFeatureExecutive();

                        default:
                            return featureExecutiveFactory.createVoidFeatureExecutive();
					}
				}		
				
				case ActionOperations._TRANSFORM_OM_TO_DM:
				{
					switch ( actionEntityType )
                    {						
                        case ActionEntityTypes._TRANSFORM_OM_TO_DM_OBJECT_MODELPACKAGE:
                            return featureExecutiveFactory.transformOM2DMObjectModelPackageFeatureExecutive();

                        case ActionEntityTypes._TRANSFORM_OM_TO_DM_OBJECT_MODELCLASS:
                            return featureExecutiveFactory.transformOM2DMObjectModelClassFeatureExecutive();

                        default:
                            return featureExecutiveFactory.createVoidFeatureExecutive();
					}
				}
				
				// The entity code is compared with the identically named _REPORT_SCHEMA constant
				// of ActionEntityTypes, not the operation constant.
				case ActionOperations._REPORT_SCHEMA:
					{
                        if (ActionEntityTypes._REPORT_SCHEMA == actionEntityType)
                            return featureExecutiveFactory.reportSchemaFeatureExecutive();
						return featureExecutiveFactory.createVoidFeatureExecutive ( );
					}
				
				// Each custom operation makes a side call on the delegate and then returns the
				// same void executive that the default gives.
				case ActionOperations._CUSTOM_OPERATIONS:
				{
					switch ( actionEntityType )
                    {
                        // Called only for its effect on the delegate; nothing from this call
                        // reaches the caller.
                        case ActionEntityTypes._SET_OBJECT_IDENTITY_ATTRIBUTES:
                            featureExecutiveFactory.setAttributeAsObjectIdentityFeatureExecutive();
                            return featureExecutiveFactory.createVoidFeatureExecutive();

                        case ActionEntityTypes._SET_AS_NOT_OBJECT_IDENTITY_ATTRIBUTES:
                            featureExecutiveFactory.setAttributeAsNotObjectIdentityFeatureExecutive();
                            return featureExecutiveFactory.createVoidFeatureExecutive();

                        case ActionEntityTypes._SHORTEN_NAME_ENGINE:
                            featureExecutiveFactory.setShortenNameEngine();
                            return featureExecutiveFactory.createVoidFeatureExecutive();

                        default:
                            return featureExecutiveFactory.createVoidFeatureExecutive();
                    }
				}	
			}
			
			// Reached only when the operation code matches none of the outer cases, because every
			// outer case returns from within its inner switch or if.
			return featureExecutiveFactory.createFeatureNotImplementedExecutive ( );
		}
	}
}
