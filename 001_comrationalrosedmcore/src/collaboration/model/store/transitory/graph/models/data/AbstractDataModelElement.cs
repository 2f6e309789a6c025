/*
 * Base for the named elements of a data model graph. Each element is a graph vertex whose name and
 * comment are stored as keyed string data in a shape combined with the subclass's own shape.
 * Alongside them it holds a unique identity, a traceability link, a modifiable flag, a short name
 * and a code name. Every constructor chains down to one of two constructors that call the base,
 * which differ only in whether owning vertices are passed, and identity and traceability defaults
 * come from the owning data model. setName asks subclass hooks for permission and notification,
 * while setCodeName keeps a subclass-kept SQL name map in step by removing the old entry before
 * adding the new one.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    using com.rational.rose.dm.core.collaboration.model.core.data.storage;
    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
    using com.rational.rose.dm.core.engine;
    using com.rational.rose.dm.core.feature.services.engineering.database.util;
    using com.rational.rose.dm.core.user.messageID;
    using com.rational.rose.dm.util;
    using System.Collections;
    using System.Text;
    public abstract class AbstractDataModelElement : DataGraphVertex, IAbstractDataModelElement, IDataModelVisitorAcceptor, IDataGraphVertex, IStateGraphVertex, IState, IDirectedGraphVertex, IGraphVertex, IGraphVisitorAcceptor, IDataGraphVisitorAcceptor
    {
        /// <summary>
        /// Called by setName after its permission check and before the new name is written, so a
        /// subclass can react while the old name is still stored.
        /// </summary>
        public abstract void nameChange(string originalName, string newName);
        /// <summary>
        /// Permission check used by setName only for renames that differ by more than letter case;
        /// a false result makes setName throw ElementNamespaceConflictException.
        /// </summary>
        public abstract bool canChangeNameTo(string newName);
        public abstract void acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelGuardianFirstVisitor);
        public abstract void accept(IDataModelDependentFirstVisitor dataModelDependentFirstVisitor);
        /// <summary>
        /// Used by setCodeName and queryNameLengthValid to check a name against the subclass's
        /// length limit.
        /// </summary>
        internal abstract bool queryThisNameLengthValid(string name);
        /// <summary>
        /// Conflict check used by setCodeName when the new code name differs from the short name;
        /// it runs after this element's own map entry has been removed.
        /// </summary>
        internal abstract bool canChangeShortennameTo(string shortname);
        /// <summary>
        /// The result tells setCodeName whether an entry was actually removed, which decides
        /// whether that entry must be put back when a conflict is found.
        /// </summary>
        internal abstract bool removeSQLNameFromNameMap();
        internal abstract bool addSQLNameToNameMap(string shortenName, string name);
        /// <summary>
        /// Gets or sets ShortenNameEngine
        /// </summary>
        public virtual bool ShortenNameEngine
        {
            get
            {
                return this.shortenNameEngine;
            }

            set
            {
                this.shortenNameEngine = value;
            }
        }

        private bool shortenNameEngine = false;
        private const int DEFAULT_MAXIMUM_NAME_LENGTH = 128;
        private const int DEFAULT_MAXIMUM_COMMENT_LENGTH = 32000;
        private static IOrderedNamedDataCollectionShape abstractDataModelElementShape;
        /// <summary>
        /// Starts null, and hasStoredName trims it, so StoredName must be set before hasStoredName
        /// is called.
        /// </summary>
        private string storedDataModelElementName;
        private IUniqueIdentity dataModelElementUniqueIdentity;
        private ITraceabilityLink dataModelElementTraceabilityLink;
        private bool isModifiable_Renamed_Field;
        private System.Collections.BitArray consumerDefinableBitSet;
        /// <summary>
        /// Runs first in both constructors that call the base. The comment slot gets its initial
        /// empty value only here. The name slot is set to empty and then replaced by the
        /// constructor with the real name, and both writes use INITIALIZE_VALUE rather than an
        /// update state.
        /// </summary>
        void InitBlock()
        {
            isModifiable_Renamed_Field = true;
            setDataModelElementCommentData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
            setDataModelElementNameData("", IDataGraphVertex_Fields.INITIALIZE_VALUE);
        }

        /// <summary>
        /// BitSet - the BitSet that the UML application can define
        /// </summary>
        public virtual BitArray BitSet
        {
            get
            {
                return this.consumerDefinableBitSet;
            }

            set
            {
                this.consumerDefinableBitSet = value;
            }

        }


        /// <summary>
        ///GetterSetter method for the element whether it has a name
        /// </summary>
        public virtual string StoredName
        {
            get
            {
                return this.storedDataModelElementName;
            }

            set
            {
                this.storedDataModelElementName = value;
            }

        }

        /// <summary>
        /// getter method for UniqueIdentity
        /// </summary>
        internal virtual IUniqueIdentity VoidUniqueIdentity
        {
            get
            {
                // Taken from the owning model through getDataModel, so the element must belong to
                // a DataModel graph.
                return ((DataModel)getDataModel()).VoidUniqueIdentity;
            }

        }

        /// <summary>
        /// Setter method for Name
        /// </summary>
        internal virtual string NameDataAttributeOnly
        {

            set
            {
                // Writes the name slot with UPDATE_STATE directly. This skips setName's case
                // check, its conflict check, the nameChange hook and name propagation.
                updateDataModelElementNameData(value);
            }

        }
        /// <summary>
        ///getter setter method for TraceabilityLink
        /// </summary>
        public virtual ITraceabilityLink TraceabilityLink
        {
            get
            {
                return this.dataModelElementTraceabilityLink;
            }

            set
            {
                this.dataModelElementTraceabilityLink = value;
                // Unlike the other setters here, this one also marks the element modified.
                modified();
            }
        }

        public virtual bool Modifiable
        {
            get
            {
                return this.isModifiable_Renamed_Field;
            }

            set
            {
                this.isModifiable_Renamed_Field = value;
            }
        }

        /// <summary>
        /// The constructors seed shortenName with the element's name. codeName starts empty and
        /// keeps that value until setCodeName runs; on a conflict, setCodeName falls back to
        /// shortenName while codeName is still empty.
        /// </summary>
        private string shortenName = "";
        private string codeName = "";

        public virtual string ShortenName
        {
            get
            {
                return this.shortenName;
            }

            set
            {
                this.shortenName = value;
            }
        }
        public virtual ArrayList UserProperties
        {
            get
            {
                ArrayList userPropertiesList = new ArrayList(10);
                return userPropertiesList;
            }

            set
            {
            }
        }

        public virtual bool ShortNameElement
        {
            // Plain elements report false; subclasses that override this can report true.
            get
            {
                // for element
                return false;
            }
        }



        /// <summary>
        /// The overloads fill in whatever the caller leaves out: the model's VoidUniqueIdentity for
        /// identity, a void shape from the factory for extra data slots, and an array wrapping one
        /// or two owning vertices. Each overload ends in one of the two constructors that call
        /// base.
        /// </summary>
        internal AbstractDataModelElement(string dataModelElementName, DataModel owningDataModel)
            : this(dataModelElementName, owningDataModel.VoidUniqueIdentity, owningDataModel)
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, DataModel owningDataModel, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
        : this(dataModelElementName, owningDataModel.VoidUniqueIdentity, owningDataModel, orderedNamedDataCollectionShape)
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel)
            : this(dataModelElementName, dataModelElementUniqueIdentity, owningDataModel, (IOrderedNamedDataCollectionShape)OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionVoidShape())
        {
        }

        /// <summary>
        /// Used when no owning vertices are given. The subclass shape is combined with the static
        /// two-slot shape, so the name and comment keys exist before InitBlock writes them.
        /// InitBlock must run before the name is set, because it resets the name slot to empty.
        /// </summary>
        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
            : base(owningDataModel, ((IOrderedNamedDataCollectionShapeDesigner)orderedNamedDataCollectionShape).getCombinedShape(abstractDataModelElementShape))
        {
            InitBlock();
            setDataModelElementNameData(dataModelElementName, IDataGraphVertex_Fields.INITIALIZE_VALUE);
            this.dataModelElementUniqueIdentity = dataModelElementUniqueIdentity;
            this.dataModelElementTraceabilityLink = owningDataModel.VoidTraceabilityLink;
            // The short name starts equal to the full name, and codeName is left empty.
            this.shortenName = dataModelElementName;
        }

        internal AbstractDataModelElement(string dataModelElementName, DataModel owningDataModel, DataGraphVertex owningDataGraphVertex)
            : this(dataModelElementName, owningDataModel, new DataGraphVertex[] { owningDataGraphVertex })
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel, DataGraphVertex owningDataGraphVertex)
            : this(dataModelElementName, dataModelElementUniqueIdentity, owningDataModel, new DataGraphVertex[] { owningDataGraphVertex })
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel, DataGraphVertex owningDataGraphVertex, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
           : this(dataModelElementName, dataModelElementUniqueIdentity, owningDataModel, new DataGraphVertex[] { owningDataGraphVertex }, orderedNamedDataCollectionShape)
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, DataModel owningDataModel, DataGraphVertex owningDataGraphVertexA, DataGraphVertex owningDataGraphVertexB)
            : this(dataModelElementName, owningDataModel, new DataGraphVertex[] { owningDataGraphVertexA, owningDataGraphVertexB })
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, DataModel owningDataModel, DataGraphVertex owningDataGraphVertexA, DataGraphVertex owningDataGraphVertexB, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
          : this(dataModelElementName, owningDataModel, new DataGraphVertex[] { owningDataGraphVertexA, owningDataGraphVertexB }, orderedNamedDataCollectionShape)
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel, DataGraphVertex owningDataGraphVertexA, DataGraphVertex owningDataGraphVertexB)
           : this(dataModelElementName, dataModelElementUniqueIdentity, owningDataModel, new DataGraphVertex[] { owningDataGraphVertexA, owningDataGraphVertexB })
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel, DataGraphVertex owningDataGraphVertexA, DataGraphVertex owningDataGraphVertexB, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
           : this(dataModelElementName, dataModelElementUniqueIdentity, owningDataModel, new DataGraphVertex[] { owningDataGraphVertexA, owningDataGraphVertexB }, orderedNamedDataCollectionShape)
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, DataModel owningDataModel, DataGraphVertex[] owningDataGraphVertices)
            : this(dataModelElementName, owningDataModel.VoidUniqueIdentity, owningDataModel, owningDataGraphVertices)
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, DataModel owningDataModel, DataGraphVertex[] owningDataGraphVertices, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
            : this(dataModelElementName, owningDataModel.VoidUniqueIdentity, owningDataModel, owningDataGraphVertices, orderedNamedDataCollectionShape)
        {
        }

        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel, DataGraphVertex[] owningDataGraphVertices)
            : this(dataModelElementName, dataModelElementUniqueIdentity, owningDataModel, owningDataGraphVertices, (IOrderedNamedDataCollectionShape)OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionVoidShape())
        {
        }

        /// <summary>
        /// Like the single-owner path above, this one also starts the traceability link as the
        /// model's void link, so hasTraceabilityLink can read Defined on it.
        /// </summary>
        internal AbstractDataModelElement(string dataModelElementName, IUniqueIdentity dataModelElementUniqueIdentity, DataModel owningDataModel, DataGraphVertex[] owningDataGraphVertices, IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
            : base(owningDataModel, owningDataGraphVertices, ((IOrderedNamedDataCollectionShapeDesigner)orderedNamedDataCollectionShape).getCombinedShape(abstractDataModelElementShape))
        {
            // Same order as the constructor without owners: InitBlock runs first, or its empty
            // name would overwrite the real one.
            InitBlock();
            setDataModelElementNameData(dataModelElementName, IDataGraphVertex_Fields.INITIALIZE_VALUE);
            this.dataModelElementUniqueIdentity = dataModelElementUniqueIdentity;
            this.dataModelElementTraceabilityLink = owningDataModel.VoidTraceabilityLink;
            this.shortenName = dataModelElementName;
        }

        /// <summary>
        /// Builds the shared two-slot shape once for the type. It holds the comment and name keys
        /// that the private accessors below read and write, and every instance's shape is combined
        /// from it.
        /// </summary>
        static AbstractDataModelElement()
        {
            abstractDataModelElementShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape((int)2);
            ((IOrderedNamedDataCollectionShapeDesigner)abstractDataModelElementShape).defineShape("dataModelElementComment", (int)0);
            ((IOrderedNamedDataCollectionShapeDesigner)abstractDataModelElementShape).defineShape("dataModelElementName", (int)0);
        }

        private string getDataModelElementNameData() => getStringData("dataModelElementName");
        /// <summary>
        /// The update path uses UPDATE_STATE and the constructors use INITIALIZE_VALUE, while
        /// setName writes with IGNORE_STATE once its own checks have passed.
        /// </summary>
        private void updateDataModelElementNameData(string dataModelElementName) => setDataModelElementNameData(dataModelElementName, IDataGraphVertex_Fields.UPDATE_STATE);
        private void setDataModelElementNameData(string dataModelElementName, sbyte updateState) => setStringData("dataModelElementName", dataModelElementName, updateState);
        private string getDataModelElementCommentData() => getStringData("dataModelElementComment");
        private void updateDataModelElementCommentData(string dataModelElementComment) => setDataModelElementCommentData(dataModelElementComment, IDataGraphVertex_Fields.UPDATE_STATE);
        private void setDataModelElementCommentData(string dataModelElementComment, sbyte updateState) => setStringData("dataModelElementComment", dataModelElementComment, updateState);
        public virtual bool hasStoredName() => this.storedDataModelElementName.Trim().Length > 0;
        public bool hasUniqueIdentity() => this.dataModelElementUniqueIdentity.hasIdentifier();
        public IUniqueIdentity getUniqueIdentity() => this.dataModelElementUniqueIdentity;
        public void setUniqueIdentity(IUniqueIdentity uniqueIdentity) => this.dataModelElementUniqueIdentity = uniqueIdentity;
        /// <summary>
        /// Casts the owning graph, so an element must live in a DataModel graph.
        /// </summary>
        public virtual DataModel getDataModel() => (DataModel)OwningGraph;
        public IDataModel getOwningDataModel() => getDataModel();
        /// <summary>
        /// Compares the stored name with the other element's getName, with case taken into account.
        /// </summary>
        internal virtual bool hasSameNameAs(IAbstractDataModelElement abstractDataModelElement) => getDataModelElementNameData().Equals(abstractDataModelElement.getName());
        public virtual string getName() => getDataModelElementNameData();

        /// <summary>
        /// Builds the name followed by a dot and its parents, where each parent part is that
        /// parent's own qualified name at depth minus one, sorted with string.CompareTo. Example:
        /// element C with parents T2 and T1 at depth 1 gives the parent names T2 and T1 at depth 0,
        /// sorted to T1, T2, for a result of C.(T1:T2); with the single parent T1 the result is
        /// C.T1. Depth 0 or no incoming edges gives the bare name. A negative depth never reaches
        /// 0, so recursion then stops only at vertices that have no parents.
        /// </summary>
        public virtual string getQualifiedName(int depth)
        {
            string thisName = new StringBuilder(getName()).ToString();
            if (depth == 0)
                return getName();
            int directedGraphVertexInDegree = DirectedGraphVertexInDegree;
            if (directedGraphVertexInDegree == 0)
                return thisName;
            var qualifiedName = new StringBuilder(thisName + ".");
            // Parentheses are added only when there is more than one parent, so names with a
            // single parent read as a plain dotted path.
            if (directedGraphVertexInDegree > 1)
                qualifiedName.Append("(");
            ArrayList parentsVector = new ArrayList(10);
            // Wrapped so the consumer can read the depth; the shown consumer only reads it and
            // never changes it.
            MutableInteger mutableIntDepth = new MutableInteger((int)depth);
            ((IDirectedGraphVertex)this).enumerateAdjacentDirectedGraphVertexSet(IDirectedGraphVertex_Fields.IN_DIRECTION, (IDirectedGraphVertexConsumer)new AnonymousClassIDirectedGraphVertexConsumer(mutableIntDepth, parentsVector, this));
            qualifiedName.Append(parentsVector[0]);
            for (int pIX = 1; pIX < parentsVector.Count; pIX++)
                qualifiedName.Append(":" + parentsVector[pIX]);
            if (directedGraphVertexInDegree > 1)
                qualifiedName.Append(")");
            return qualifiedName.ToString();
        }

        /// <summary>
        /// Does nothing when stateChanged(old, new) returns false. A rename that changes only
        /// letter case is always allowed; any other rename must pass canChangeNameTo and must not
        /// be blank. The non-short-circuit | evaluates both sides, so canChangeNameTo is called
        /// even for case-only renames. The order is the nameChange hook, then storage with
        /// IGNORE_STATE, then postNameChange, which runs only when column name change propagation
        /// is switched on.
        /// </summary>
        public virtual void setName(string name)
        {
            if (stateChanged(getName(), name))
            {
                if (equalsIgnoreCase(name) | (canChangeNameTo(name) && nameIsExistent(name))) //to deal the situation that only change the uppercase and lowercase
                {
                    string originalName = getName();
                    nameChange(originalName, name);
                    setDataModelElementNameData(name, IDataGraphVertex_Fields.IGNORE_STATE);
                    if (Utilities.getColumnNameChangePropagation())
                        postNameChange(originalName, name);
                }
                else
                {
                    throw createNamespaceConflictException();
                }
            }
        }
        /// <summary>
        /// Compares upper-cased copies, so Order and ORDER match.
        /// </summary>
        private bool equalsIgnoreCase(string name) => getName().ToUpper().Equals(name.ToUpper());
        private bool nameIsExistent(string name) => name.Trim().Length > 0;
        /// <summary>
        /// Empty here. Subclasses can override it, and setName calls it only when the propagation
        /// switch is on.
        /// </summary>
        internal virtual void postNameChange(string originalName, string newName)
        {
        }

        /// <summary>
        /// The name and comment limits are virtual defaults that subclasses can override.
        /// </summary>
        public virtual int queryMaximumNameLength() => DEFAULT_MAXIMUM_NAME_LENGTH;
        public string getComment() => getDataModelElementCommentData();
        public void setComment(string comment) => updateDataModelElementCommentData(comment);
        public virtual int queryMaximumCommentLength() => DEFAULT_MAXIMUM_COMMENT_LENGTH;
        /// <summary>
        /// Gives the name, then a CR LF and two tabs, then the base vertex's text.
        /// </summary>
        public override string ToString() => getName() + "\r\n\t\t" + base.ToString();
        public virtual bool hasTraceabilityLink() => this.dataModelElementTraceabilityLink.Defined;
        public virtual void setAsModifiable() => Modifiable = true;
        public virtual void setAsNotModifiable() => Modifiable = false;
        private ElementNamespaceConflictException createNamespaceConflictException() => new ElementNamespaceConflictException();
        internal virtual DataModelUncheckedException createDataModelUncheckedException() => new DataModelUncheckedException();
        /// <summary>
        /// Elements with an identifier are forced to modified, and those without one are forced to
        /// added.
        /// </summary>
        public virtual void changed()
        {
            if (this.hasUniqueIdentity())
                forceToModified();
            else
                forceToAdded();
        }

        /// <summary>
        /// Produces guardian-first order from a dependent-first walk. This element is first walked
        /// by a collecting dependent-first visitor through the abstract accept overload, and the
        /// collector then accepts the given visitor.
        /// </summary>
        public virtual void accept(IDataModelGuardianFirstVisitor dataModelVisitor)
        {
            IDataModelCollectingDependentFirstVisitorAndAcceptor dataModelCollectingDependentFirstVisitorAndAcceptor = new DataModelCollectingDependentFirstVisitorAndAcceptor();
            accept((IDataModelDependentFirstVisitor)dataModelCollectingDependentFirstVisitorAndAcceptor);
            ((IDataModelVisitorAcceptor)dataModelCollectingDependentFirstVisitorAndAcceptor).accept(dataModelVisitor);
        }

        /// <summary>
        /// Callback for getQualifiedName: for each incoming vertex it computes that vertex's
        /// qualified name one level shallower and inserts it into the shared list in ascending
        /// order.
        /// </summary>
        private class AnonymousClassIDirectedGraphVertexConsumer : IDirectedGraphVertexConsumer
        {
            public AnonymousClassIDirectedGraphVertexConsumer(MutableInteger mutableIntDepth, ArrayList parentsVector, AbstractDataModelElement enclosingInstance)
            {
                InitBlock(mutableIntDepth, parentsVector, enclosingInstance);
            }

            private void InitBlock(MutableInteger mutableIntDepth, ArrayList parentsVector, AbstractDataModelElement enclosingInstance)
            {
                this.mutableIntDepth = mutableIntDepth;
                this.parentsVector = parentsVector;
                this.enclosingInstance = enclosingInstance;
            }

            private MutableInteger mutableIntDepth;
            private ArrayList parentsVector;
            public AbstractDataModelElement Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            private AbstractDataModelElement enclosingInstance;
            public virtual void consumeDirectedGraphVertex(IDirectedGraphVertex directedGraphVertex)
            {
                // Casts each parent to IAbstractDataModelElement, so every incoming vertex must
                // implement it.
                insertInOrder(((IAbstractDataModelElement)directedGraphVertex).getQualifiedName(mutableIntDepth.Value - 1), parentsVector);
            }
            /// <summary>
            /// One insertion-sort step: str goes before the first entry that compares greater under
            /// the culture-sensitive string.CompareTo, otherwise at the end. Duplicates are kept
            /// and land after equal entries. Example: the list A, C with str B becomes A, B, C.
            /// </summary>
            private void insertInOrder(string str, ArrayList v)
            {
                for (int i = 0; i < v.Count; i++)
                {
                    if (str.CompareTo((string)v[i]) < 0)
                    {
                        v.Insert(i, str);
                        return;
                    }
                }
                v.Add(str);
            }
        }

        /// <summary>
        /// When isChangeState is false, the code name is stored as given, with no length check and
        /// no change to the name map. Otherwise, when stateChanged reports a change, the length is
        /// checked first. One of two map updates then runs, chosen by whether the new name matches
        /// the short name ignoring case.
        /// </summary>
        public virtual void setCodeName(string name, bool isChangeState)
        {
            if (!isChangeState)
            {
                codeName = name;
            }
            else if (stateChanged(getCodeName(), name))
            {
                if (!queryThisNameLengthValid(name))
                {
                    throw createInvalidOperationException(EditingMessageID_Fields.ABBRNAME_EXCEED_MAXLENGHTH);
                }
                // A name matching the short name needs no conflict check.
                if ((name.ToUpper()).Equals(ShortenName.ToUpper()))
                {
                    bool changeState = false;
                    // Compares references, not contents, so an equal string held in a different
                    // instance still causes the map entry to be removed and added again.
                    if ((object)name != (object)codeName)
                    {
                        removeSQLNameFromNameMap();
                        changeState = true;
                    }
                    codeName = name;
                    if (changeState)
                        addSQLNameToNameMap(codeName, getName());
                }
                else
                {
                    // The old entry is removed before the conflict check so that this element does
                    // not conflict with its own code name; if the check throws, the old entry is
                    // put back first, keyed by the code name, or by the short name if there is none.
                    bool removed = removeSQLNameFromNameMap();
                    if (!canChangeShortennameTo(name))
                    {
                        if (removed)
                            addSQLNameToNameMap(codeName.Equals("") ? ShortenName : codeName, getName());
                        throw createInvalidOperationException(EditingMessageID_Fields.ABBRNAME_NAMESPACE_CONFLICT);
                    }
                    codeName = name;
                    addSQLNameToNameMap(codeName, getName());
                }
            }
        }

        public virtual string getCodeName()
        {
            return codeName;
        }

        /// <summary>
        /// Checks the current name against the subclass's length rule.
        /// </summary>
        public virtual bool queryNameLengthValid() => queryThisNameLengthValid(getName());

        /// <summary>
        /// Builds the editing-feature exception that carries the given message identifier.
        /// </summary>
        internal virtual InvalidOperationException createInvalidOperationException(int messageIdentifier) => new InvalidOperationException(FeatureID_Fields.editingFeature, messageIdentifier);
    }
}
