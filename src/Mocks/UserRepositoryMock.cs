using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.TestSupport.Resources;
using Ralsatra.GalteLin.Model;

using KeyCheckHelper;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <inheritdoc />
    public class UserRepositoryMock : IUserRepository
    {
        static UserRepositoryMock()
        {
            // Runs once, before the first use of the type, so both modes exist before any test
            // reads the properties. Both take their key from Checks and their label from Strings.
            anotherApplicationMode = new ApplicationMode(Checks.hIexe1p8v(1096),
                Strings.UserRepositoryMock_ApplicationMode_UserDefinedTest);
            defaultApplicationMode = new ApplicationMode(Checks.hIexe1p8v(1130),
                Strings.UserRepositoryMock_ApplicationMode_Closed);
        }

        private static readonly ApplicationMode anotherApplicationMode;
        private static readonly ApplicationMode defaultApplicationMode;

        /// <summary>
        /// DateTime.Now is read at each call, so every admin gets the time it was created.
        /// </summary>
        private static UserInfo CreateAdminUser()
        {
            return new UserInfo(Checks.hIexe1p8v(1084), DateTime.Now, true);
        }

        /// <summary>
        /// Deferred iterator with exactly one user. Every enumeration builds a new admin object, so
        /// two calls never return the same reference, and edits to one object are not seen by the
        /// next call.
        /// </summary>
        private IEnumerable<UserInfo> GetUsers()
        {
            yield return CreateAdminUser();
        }

        /// <summary>
        /// The default application mode.
        /// </summary>
        public static ApplicationMode DefaultApplicationMode
        {
            get { return defaultApplicationMode; }
        }

        /// <summary>
        /// A user defined application mode for tests.
        /// </summary>
        public static ApplicationMode AnotherApplicationMode
        {
            get { return anotherApplicationMode; }
        }

        /// <summary>
        /// Mock the <see cref="IUserRepository"/> interface
        /// </summary>
        /// <param name="id">The item ID</param>
        /// <returns>The requested <paramref name="id"/> from the repository, or null if an item with the requested
        /// <paramref name="id"/> cannot be found</returns>
        /// <exception cref="AggregateException" accessor="get">Thrown when an exception occurred while attempting
        /// to retrieve the item</exception>
        public UserInfo GetById(int id)
        {
            // The id is not used; any id gives the single admin, never null.
            return this.GetUsers().FirstOrDefault();
        }

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Usage", "CA1801",
            Justification = "Just a mock class.")]
        public UserInfo EagerGetById(int id)
        {
            // Same as GetById: the id is not used, and the same single admin comes back.
            return this.GetUsers().FirstOrDefault();
        }

        /// <summary>
        /// Mock the <see cref="IUserRepository"/> interface
        /// </summary>
        /// <returns>All items in the data source</returns>
        /// <exception cref="AggregateException" accessor="get">Thrown when an exception occurred while attempting
        /// to retrieve the items</exception>
        public IQueryable<UserInfo> GetAll()
        {
            // A LINQ to Objects query over the iterator. Each enumeration of the result builds new
            // user objects.
            return this.GetUsers().AsQueryable();
        }

        /// <summary>
        /// Mock the <see cref="IUserRepository"/> interface
        /// </summary>
        /// <returns>All items in the data source</returns>
        /// <exception cref="AggregateException" accessor="get">Thrown when an exception occurred while attempting
        /// to retrieve the items</exception>
        public IQueryable<UserInfo> GetAllAsLinq()
        {
            return this.GetAll();
        }

        /// <summary>
        /// Mock the <see cref="IUserRepository"/> interface
        /// </summary>
        /// <param name="entity">The <paramref name="entity"/> to delete</param>
        /// <exception cref="AggregateException" accessor="get">Thrown when an exception occurred while attempting
        /// to delete the <paramref name="entity"/></exception>
        public void Delete(UserInfo entity)
        {
            // No-op; the user list is rebuilt on each read, so nothing is ever removed.
            return;
        }

        /// <summary>
        /// Mock the <see cref="IUserRepository"/> interface
        /// </summary>
        /// <param name="entity">The <paramref name="entity"/> to save</param>
        /// <returns>The id of the <paramref name="entity"/> that was saved</returns>
        /// <exception cref="AggregateException">Thrown when an exception occurred while attempting to
        /// save the <paramref name="entity"/></exception>
        [SuppressMessage("Microsoft.Usage", "CA1801",
            Justification = "Just a mock class.")]
        public int Add(UserInfo entity)
        {
            // Always 0, and the entity is not stored.
            return 0;
        }

        /// <summary>
        /// Mock the <see cref="IUserRepository"/> interface
        /// </summary>
        /// <param name="entity">The item to save. If the <paramref name="entity"/> refers to an entity that
        /// already exists, the <paramref name="entity"/> is replaced.</param>
        /// <exception cref="AggregateException">Thrown when an exception occurred while attempting to
        /// save the <paramref name="entity"/></exception>
        public void SaveOrUpdate(UserInfo entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Mock the <see cref="IUserRepository"/> interface
        /// </summary>
        /// <param name="entity">The item to update. Does not perform any operation if the id does not exist.
        /// </param>
        /// <exception cref="AggregateException">Thrown when an exception occurred while attempting to
        /// update the item</exception>
        public void Update(UserInfo entity)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        public UserInfo GetByUserName(string userName)
        {
            // Ordinal, case-sensitive match. Returns null when no user has the name, including
            // when userName is null and the admin name is not.
            return this.GetUsers().FirstOrDefault(user => user.UserName == userName);
        }
    }
}
