/*
 * Builds a facade for a type code. NONE and any unrecognized code give the void facade, JDBC gives
 * the JDBC facade, and ADO gives an ADO-backed facade built around a storage strategy. For ADO the
 * caller chooses between one strategy shared by every shared-storage facade from this factory,
 * created lazily on the first such request, and a fresh strategy for each facade. Every creation
 * path runs under a lock on the factory instance, so concurrent callers cannot both create the
 * shared strategy.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data
{
	using ADODataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado.ADODataAccessFacade;
	using SimpleADODataAccessFacadeStorageStrategy = com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado.strategies.SimpleADODataAccessFacadeStorageStrategy;
	using VoidDataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.voidx.VoidDataAccessFacade;
	using JDBCDataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.jdbc.JDBCDataAccessFacade;
	using ADODataAccessFacadeStorageStrategy = com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado.strategies.ADODataAccessFacadeStorageStrategy;

    public class DataAccessFacadeFactory: IDataAccessFacadeFactory
    {
        /// <summary>
        /// Shared strategy, and with it a single connection pool and command pool, handed to every
        /// ADO facade created with shared storage; null until the first such request.
        /// </summary>
        private ADODataAccessFacadeStorageStrategy adoDataAccessFacadeStorageStrategy = null;


        /// <summary>
        /// Unrecognized codes reach the default branch, which also yields a void facade. C# locks
        /// are reentrant, so the helpers can lock the same instance again without blocking.
        /// </summary>
        public virtual DataAccessFacade createDataAccessFacade(System.SByte dataAccessFacadeType, bool useSharedDataAccessFacadeStorage)
        {
            lock (this)
            {
                switch (dataAccessFacadeType)
                {

                    case (sbyte)com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeType.NONE:
                        return createVoidDataAccessFacade();

                    case (sbyte)com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeType.ADO:
                        return createADODataAccessFacade(useSharedDataAccessFacadeStorage);

                    case (sbyte)com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeType.JDBC:
                        return createJDBCDataAccessFacade();

                    default:
                        return createDefaultDataAccessFacade();

                }
            }
        }

        private DataAccessFacade createVoidDataAccessFacade()
        {
            lock (this)
            {
                return new VoidDataAccessFacade();
            }
        }

        private DataAccessFacade createADODataAccessFacade(bool useSharedDataAccessFacadeStorage)
        {
            lock (this)
            {
                ADODataAccessFacadeStorageStrategy adoDataAccessFacadeStorageStrategy;


                // In shared mode the strategy is created once and reused, so all shared facades
                // draw on the same pools; otherwise each facade gets a new strategy with pools of
                // its own.
                if (useSharedDataAccessFacadeStorage)
                {
                    if (this.adoDataAccessFacadeStorageStrategy == null)
                        this.adoDataAccessFacadeStorageStrategy = createDefaultADODataAccessFacadeStorageStrategy();

                    adoDataAccessFacadeStorageStrategy = this.adoDataAccessFacadeStorageStrategy;
                }
                else
                    adoDataAccessFacadeStorageStrategy = createDefaultADODataAccessFacadeStorageStrategy();

                return new ADODataAccessFacade(adoDataAccessFacadeStorageStrategy);
            }
        }

        /// <summary>
        /// Each call builds a new strategy, which creates a connection pool holding one unopened
        /// connection object and an empty command pool.
        /// </summary>
        private ADODataAccessFacadeStorageStrategy createDefaultADODataAccessFacadeStorageStrategy()
        {
            return new SimpleADODataAccessFacadeStorageStrategy();
        }

        private DataAccessFacade createJDBCDataAccessFacade()
        {
            lock (this)
            {
                return new JDBCDataAccessFacade();
            }
        }

        /// <summary>
        /// Fallback for type codes that match no case above.
        /// </summary>
        private DataAccessFacade createDefaultDataAccessFacade()
        {
            lock (this)
            {
                return createVoidDataAccessFacade();
            }
        }
    }
}
