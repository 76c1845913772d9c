using System;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ralsatra.ApplicationFramework.Foundation.Data
{
    /// <summary>
    /// Creates units of work.
    /// </summary>
    public interface IUnitOfWorkFactory
    {
        /// <summary>
        /// Creates a unit of work.
        /// </summary>
        IUnitOfWork Create();
    }

    /// <summary>
    /// A unit of work against the data store.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Commits the work.
        /// </summary>
        void Commit();

        /// <summary>
        /// Starts a transaction.
        /// </summary>
        IGenericTransaction StartTransaction();
    }

    /// <summary>
    /// A transaction of a unit of work.
    /// </summary>
    public interface IGenericTransaction
    {
        /// <summary>
        /// Commits the transaction.
        /// </summary>
        void Commit();

        /// <summary>
        /// Rolls the transaction back.
        /// </summary>
        void Rollback();
    }

    /// <summary>
    /// Stores application modes.
    /// </summary>
    public interface IApplicationModeRepository
    {
        /// <summary>
        /// Gets a mode by its id.
        /// </summary>
        ApplicationMode GetById(int id);

        /// <summary>
        /// Gets a mode by its id, with all it refers to.
        /// </summary>
        ApplicationMode EagerGetById(int id);

        /// <summary>
        /// Gets all modes.
        /// </summary>
        IQueryable<ApplicationMode> GetAll();

        /// <summary>
        /// Gets all modes as a LINQ query.
        /// </summary>
        IQueryable<ApplicationMode> GetAllAsLinq();

        /// <summary>
        /// Saves a new mode or updates a stored one.
        /// </summary>
        void SaveOrUpdate(ApplicationMode entity);

        /// <summary>
        /// Updates a mode.
        /// </summary>
        void Update(ApplicationMode entity);

        /// <summary>
        /// Deletes a mode.
        /// </summary>
        void Delete(ApplicationMode entity);

        /// <summary>
        /// Adds a mode and returns its id.
        /// </summary>
        int Add(ApplicationMode entity);
    }
}
