/*
 * Wraps a transitory container element so it can be used through the container interaction
 * interface. Each property read or write goes straight to the wrapped element, and FileName maps
 * onto its Device field. The Tablespace getter wraps the owning tablespace in a new tablespace
 * adapter that reuses this adapter's advisor and user connection.
 */
using System;
using IContainerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IContainerInteraction;
using ITablespaceInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITablespaceInteraction;
using IContainer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainer;
using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
    public class ContainerInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, IContainerInteraction
    {
        /// <summary>
        /// FileName is stored as the container's Device, with no translation or check in between.
        /// </summary>
        public virtual System.String FileName
        {
            get
            {
                return Container.Device;
            }
            set
            {
                Container.Device = value;
            }
        }
        public virtual int MaxSize
        {
            get
            {
                return Container.MaxSize;
            }
            set
            {
                Container.MaxSize = value;
            }
        }
        public virtual int InitSize
        {
            get
            {
                return Container.InitSize;
            }
            set
            {
                Container.InitSize = value;
            }
        }
        public virtual int ExtentSize
        {
            get
            {
                return Container.ExtentSize;
            }
            set
            {
                Container.ExtentSize = value;
            }
        }
        /// <summary>
        /// Each read builds a new adapter, so two reads give distinct objects around the same
        /// tablespace.
        /// </summary>
        public virtual ITablespaceInteraction Tablespace
        {
            get
            {
                return createTableSpaceInteractionTransitoryAdapter(Container.OwningTableSpace);
            }
        }
        /// <summary>
        /// Casts the element held by the base class to IContainer on every access rather than
        /// caching it.
        /// </summary>
        private IContainer Container
        {
            get
            {
                return (IContainer) abstractDataModelElement;
            }

        }
        /// <summary>
        /// The constructor passes all three arguments to the base unchanged and keeps no state of
        /// its own.
        /// </summary>
        public ContainerInteractionTransitoryAdapter(IContainer container, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(container, advisor, userInteractionConnection)
        {
        }

        /// <summary>
        /// OwningTableSpace is passed in as it is.
        /// </summary>
        private TableSpaceInteractionTransitoryAdapter createTableSpaceInteractionTransitoryAdapter(ITableSpace tableSpace)
        {
            return new TableSpaceInteractionTransitoryAdapter(tableSpace, abstractModelStoreInteractionAdvisor, userInteractionConnection);
        }
    }
}
