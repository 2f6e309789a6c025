using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.transformation;
using com.rational.rose.dm.core.feature.services.transformation.interaction;

namespace com.rational.rose.dm.core.feature.services.compare {

	/// <summary>
	/// Wizard state for comparing a data model schema with an object model package; the comparison
	/// result is left in TransformDiffItems for the caller to read.
	/// </summary>
	public class CompareModelWizardInteraction : ICompareModelWizardInteraction {
		private ITransformationDifferenceItem[] transformDiffItems = null;

		public virtual ITransformationDifferenceItem[] TransformDiffItems {
			get {
				return transformDiffItems;
			}
			set {
				this.transformDiffItems = value;
			}
		}

		private CompareModelExecutive executive = null;

		bool commentsIncluded = true;
		bool execute = false;

		IDatabase targetDatabase = null;

		com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage m_rootObjectModelPackage = null;

		ISchema m_sourceSchema = null;

		IUserInteractionConnection m_userInteractionConnection = null;

		IObjectModelPackage m_guiObjectModelPackage = null;

		IObjectModelPackage m_mappedObjectModelPackage = null;
		ICompareModelOptions m_options = null;

		CompareModelServices m_compareModelServices = null;

		string m_MappedObjectModelUID = "";

		string m_modelName = "";

		public CompareModelWizardInteraction(CompareModelExecutive executive) {
			this.executive = executive;
		}

		/// <summary>
		/// Options start as fresh CompareModelOptions, so PrimaryKeysIncluded holds its default
		/// until the wizard sets it.
		/// </summary>
		public CompareModelWizardInteraction(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage rootObjectModelPackage, ISchema sourceSchema, CompareModelServices compareModelServices) {
			m_rootObjectModelPackage = rootObjectModelPackage;
			m_sourceSchema = sourceSchema;
			m_compareModelServices = compareModelServices;
			m_userInteractionConnection = compareModelServices.UserInteractionConnection;

			m_options = new CompareModelOptions();
		}

		public virtual bool CommentsIncluded {
			set {
				this.commentsIncluded = value;
			}
		}

		public virtual string TargetObjectModelName {
			get {
				return DestinationPackage.Name;
			}
		}

		public virtual string SourceDataModelName {
			get {
				return m_sourceSchema.getName();
			}
		}


		public virtual bool hasCommentsIncluded() {
			return commentsIncluded;
		}

		public virtual bool Execute {
			get {
				return execute;
			}
			set {
				this.execute = value;
			}
		}


		public virtual bool abort() {
			return true;
		}

		public virtual bool commit() {
			bool isDone = false;
			return isDone;
		}

		public virtual bool commit(com.rational.rose.dm.core.feature.invocation.construction.IStatusCallback statusCallback) {
			return true;
		}

		public virtual bool commitCompare(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback) {
			return true;
		}

		/// <summary>
		/// Returns false and leaves TransformDiffItems unchanged when no destination package is
		/// chosen or the root has no package of that name.
		/// </summary>
		public virtual bool commitCompareAndDiff(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback) {
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage aPackage = null;

			if (m_guiObjectModelPackage != null) {
				aPackage = m_rootObjectModelPackage.getPackage(m_guiObjectModelPackage.Name);
			}

			if (aPackage != null) {
				statusCallback.update(0);

				// The transitory store is refreshed before the schema and model name are read
				// again, so the compare sees the current persistent state and not the schema
				// passed to the constructor.
				m_compareModelServices.m_modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
				m_sourceSchema = m_compareModelServices.DataModel.FocalSchema;
				m_modelName = m_compareModelServices.DataModel.ModelName;

				// Progress steps 0, 20, 30, 60, 90 and 100 are fixed milestones, not measured
				// work.
				statusCallback.update(20);
				DataModelToObjectModelComparisonVisitor visitor = new DataModelToObjectModelComparisonVisitor(aPackage, m_compareModelServices, m_options);

				statusCallback.update(30);
				// The visitor must walk the schema first; compareDataModelToObjectModel works on
				// what that walk collected, so the two calls must stay in this order.
				m_sourceSchema.accept(visitor);

				statusCallback.update(60);
				visitor.compareDataModelToObjectModel();

				statusCallback.update(90);
				this.transformDiffItems = visitor.CompareResult;
				statusCallback.update(100);
			}
			else {
				return false;
			}
			
			return true;

		}

		public virtual IObjectModelPackage DestinationPackage {
			get {
				return m_guiObjectModelPackage;
			}
			// An empty name is silently ignored and the previous package is kept; a null value
			// throws on value.Name.
			set {
				if (value.Name.Length > 0)
					m_guiObjectModelPackage = value;
			}
		}


		/// <summary>
		/// Lists root packages the user can target. A controlled package counts only when loaded
		/// and not locked, and packages flagged as DMItem are always left out.
		/// </summary>
		public virtual IObjectModelPackageEnumerable queryAllAvailablePackages() {
			/* get all OM packages that are editable in Rose
			 * due to the Model Access there are three cases of a OM package:
			 * 	-controlled and properly checked out for the currently logged in user
			 * 	-controlled and locked for another ClearCase user
			 * 	-new (not even unloaded => can be safely disregarded as editable references?!?)
			 * the first case is the criterion to use the package as target
			 * In this wizard we must also not use the Data Modeler's DM root package!
			 */

			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage[] allPackages = this.m_rootObjectModelPackage.Packages;

			ArrayList packages = new ArrayList(10);

			for (int i = 0; i < allPackages.Length; i++) {

				com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage thisPackage = allPackages[i];

				//Per defect #331395, AccMod may not be installed (not just for clearcase issues but for all)
				//therefore lets use the properties available to all when model access is not installed
				// Also AccMod does not seem to respond properly for getting detail on an already loaded package, this is the issue.

				bool ignore = false;

				if (thisPackage.Controlled) {
					bool loaded = thisPackage.Loaded;
					bool locked = thisPackage.Locked;

					//Per defect #331395, AccMod is not installed
					//therefore lets use the properties available to all
					if (!(loaded) || locked) {
						ignore = true;
					}
				}

				if (thisPackage.DMItem) {
					ignore = true;
				}


				IObjectModelPackage objectModelPackage = new ObjectModelPackage(thisPackage.Name);

				// The mapped package is picked up while scanning, so MappedObjectModelUID must be
				// set before this call; a matching but ignored package is never chosen as mapped.
				if (thisPackage.UniqueId.Equals(this.m_MappedObjectModelUID) && !ignore) {
					m_mappedObjectModelPackage = objectModelPackage;
				}

				if (!ignore) {
					packages.Add(objectModelPackage);
				}

			}

			IObjectModelPackageEnumerable enumeration = new ObjectModelPackageEnumerable(packages);

			return enumeration;
		}

		public virtual bool hasPrimaryKeysIncluded() {
			return this.m_options.PrimaryKeysIncluded;
		}

		public virtual bool PrimaryKeysIncluded {
			set {
				this.m_options.PrimaryKeysIncluded = value;
			}
		}

		public virtual IObjectModelPackage MappedPackage {
			get {
				return m_mappedObjectModelPackage;
			}
			// Same rule as DestinationPackage: an empty name keeps the previous value.
			set {
				if (value.Name.Length > 0)
					m_mappedObjectModelPackage = value;
			}
		}

		public virtual string MappedObjectModelUID {
			set {
				this.m_MappedObjectModelUID = value;
			}
		}

		public virtual string ModelName {
			get {
				return this.m_modelName;
			}
		}
	}
}
