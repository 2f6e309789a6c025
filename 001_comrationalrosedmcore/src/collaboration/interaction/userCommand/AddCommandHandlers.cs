/*
 * Each handler here fixes an entity type code and inherits from AbstractAddCommandHandler, which
 * pairs that code with operation code 1 and sends the operands to the engine through a feature
 * descriptor. When invoke gets a null item array, queryContext supplies the operands, usually the
 * current selection in the active model; handlers whose queryContext returns null pass null
 * operands on. Two handlers replace invoke: the data model diagram handler adds a diagram through
 * the model directly, and the relationship handler picks one of two nested handlers from the
 * second item.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.engine;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
    internal class AddColumnCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 3; when no items are given, the tables selected in the active model become
        /// the operands.
        /// </summary>
        public AddColumnCommandHandler()
            : base(3)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            // The active model is queried on every call, so the context is the selection at the
            // moment of invocation.
            return roseApp.queryActiveModel().querySelectedTables();
        }
    }

    internal class AddDatabaseCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 4; the selected component packages are the default operands.
        /// </summary>
        public AddDatabaseCommandHandler()
            : base(4)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedComponentPackages();
        }
    }

    internal class AddDataModelDiagramCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// The code 61449 reaches only the constructor; the invoke below does not call the base
        /// invoke, so no feature descriptor is built.
        /// </summary>
        public AddDataModelDiagramCommandHandler()
            : base(61449)
        {
        }

        public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
        {
            // With a null array the selected packages are used. Only the first item gets a
            // diagram, so the array must hold at least one item, and any further items are
            // ignored.
            if (roseItems == null)
                roseItems = queryContext(roseApp);
            roseApp.queryActiveModel().addDataModelDiagram(roseItems[0]);
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedPackages();
        }
    }

    internal class AddDependencyCommandHandler : AbstractAddCommandHandler
    {
        public AddDependencyCommandHandler()
            : base(26)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            // A null context means that invoking without items passes null operands to the feature
            // descriptor.
            return null;
        }
    }

    internal class AddDomainCommandHandler : AbstractAddCommandHandler
    {
        public AddDomainCommandHandler()
            : base(18)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedPackages();
        }
    }

    internal class AddDomainPackageCommandHandler : AbstractAddCommandHandler
    {
        public AddDomainPackageCommandHandler()
            : base(19)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return null;
        }
    }

    internal class AddRelationshipCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Nested handlers give the relationship handler two add commands with entity type codes 5
        /// and 8, both sharing the inherited add path.
        /// </summary>
        private class AddIdentifyingRelationshipCommandHandler : AbstractAddCommandHandler
        {
            private AddRelationshipCommandHandler enclosingInstance;

            private void InitBlock(AddRelationshipCommandHandler enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public AddRelationshipCommandHandler Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            public AddIdentifyingRelationshipCommandHandler(AddRelationshipCommandHandler enclosingInstance)
                : base(5)
            {
                InitBlock(enclosingInstance);
            }

            protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
            {
                return null;
            }
        }

        private class AddNonIdentifyingRelationshipCommandHandler : AbstractAddCommandHandler
        {
            private AddRelationshipCommandHandler enclosingInstance;

            private void InitBlock(AddRelationshipCommandHandler enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public AddRelationshipCommandHandler Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }

            public AddNonIdentifyingRelationshipCommandHandler(AddRelationshipCommandHandler enclosingInstance)
                : base(8)
            {
                InitBlock(enclosingInstance);
            }

            protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
            {
                return null;
            }
        }

        /// <summary>
        /// Both nested handlers are created once per outer handler in its constructor and reused on
        /// every invoke.
        /// </summary>
        private AddIdentifyingRelationshipCommandHandler m_identifyingAdder;
        private AddNonIdentifyingRelationshipCommandHandler m_nonIdentifyingAdder;

        /// <summary>
        /// Code 1 goes to the base, but the overridden invoke delegates to a nested handler instead
        /// of building its own descriptor.
        /// </summary>
        public AddRelationshipCommandHandler()
            : base(1)
        {
            m_identifyingAdder = new AddIdentifyingRelationshipCommandHandler(this);
            m_nonIdentifyingAdder = new AddNonIdentifyingRelationshipCommandHandler(this);
        }

        public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
        {
            // The array must be non-null and hold at least two items, because queryContext is not
            // consulted here. For example, if roseItems[1].IdentifyingRelationship is true the add
            // runs with entity type 5, otherwise with 8; either way the whole array is forwarded
            // as operands.
            if (roseItems[1].IdentifyingRelationship)
            {
                m_identifyingAdder.invoke(roseApp, roseItems, additionalInfo);
            }
            else
            {
                m_nonIdentifyingAdder.invoke(roseApp, roseItems, additionalInfo);
            }
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return null;
        }
    }

    internal class AddSchemaCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 11; without items the operands stay null, since queryContext returns null.
        /// </summary>
        public AddSchemaCommandHandler()
            : base(11)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return null;
        }
    }

    internal class AddStoredProcedureCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 24; the default operands are the selected stored procedure packages.
        /// </summary>
        public AddStoredProcedureCommandHandler()
            : base(24)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedStoredProcedurePackages();
        }
    }

    internal class AddStoredProcedurePackageCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 25; the default operands are the selected schemas.
        /// </summary>
        public AddStoredProcedurePackageCommandHandler()
            : base(25)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedSchemas();
        }
    }

    internal class AddTableCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 14; the selected packages are the default operands, as for domains, views
        /// and data model diagrams.
        /// </summary>
        public AddTableCommandHandler()
            : base(14)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedPackages();
        }
    }

    /// <summary>
    /// Unlike the other handlers here, this class is public; entity type 32 takes the selected
    /// databases as its default operands.
    /// </summary>
    public class AddTablespaceCommandHandler : AbstractAddCommandHandler
    {
        public AddTablespaceCommandHandler()
            : base(32)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedDatabases();
        }
    }

    internal class AddTriggerCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 15; like the column handler, it falls back to the selected tables.
        /// </summary>
        public AddTriggerCommandHandler()
            : base(15)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedTables();
        }
    }

    internal class AddViewCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 17, with the selected packages as default operands.
        /// </summary>
        public AddViewCommandHandler()
            : base(17)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return roseApp.queryActiveModel().querySelectedPackages();
        }
    }

    internal class AddViewDependencyCommandHandler : AbstractAddCommandHandler
    {
        /// <summary>
        /// Entity type 31; invoking without items passes null operands.
        /// </summary>
        public AddViewDependencyCommandHandler()
            : base(31)
        {
        }

        protected internal override IDataModelerItem[] queryContext(IDataModelerApplication roseApp)
        {
            return null;
        }
    }
}
