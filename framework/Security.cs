using System;
using System.Linq;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// A mode the application runs in.
    /// </summary>
    public class ApplicationMode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationMode"/> class.
        /// </summary>
        /// <param name="key">The key of the mode.</param>
        /// <param name="label">The label of the mode.</param>
        public ApplicationMode(string key, string label)
        {
            this.Key = key;
            this.Label = label;
        }

        /// <summary>
        /// Gets the key of the mode.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// Gets the label of the mode.
        /// </summary>
        public string Label { get; }
    }
}

namespace Ralsatra.GalteLin.Model
{
    /// <summary>
    /// A user of the application.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInfo"/> class.
        /// </summary>
        /// <param name="userName">The user's name.</param>
        /// <param name="creationTime">When the user was created.</param>
        /// <param name="isAdministrator">Whether the user is an administrator.</param>
        public UserInfo(string userName, DateTime creationTime, bool isAdministrator)
        {
            this.UserName = userName;
            this.CreationTime = creationTime;
            this.IsAdministrator = isAdministrator;
        }

        /// <summary>
        /// Gets the user's name.
        /// </summary>
        public string UserName { get; }

        /// <summary>
        /// Gets when the user was created.
        /// </summary>
        public DateTime CreationTime { get; }

        /// <summary>
        /// Gets whether the user is an administrator.
        /// </summary>
        public bool IsAdministrator { get; }
    }

    /// <summary>
    /// Stores users.
    /// </summary>
    public interface IUserRepository
    {
        /// <summary>
        /// Gets a user by id.
        /// </summary>
        UserInfo GetById(int id);

        /// <summary>
        /// Gets a user by id, with all it refers to.
        /// </summary>
        UserInfo EagerGetById(int id);

        /// <summary>
        /// Gets all users.
        /// </summary>
        IQueryable<UserInfo> GetAll();

        /// <summary>
        /// Gets all users as a LINQ query.
        /// </summary>
        IQueryable<UserInfo> GetAllAsLinq();

        /// <summary>
        /// Deletes a user.
        /// </summary>
        void Delete(UserInfo entity);

        /// <summary>
        /// Adds a user and returns its id.
        /// </summary>
        int Add(UserInfo entity);

        /// <summary>
        /// Saves a new user or updates a stored one.
        /// </summary>
        void SaveOrUpdate(UserInfo entity);

        /// <summary>
        /// Updates a user.
        /// </summary>
        void Update(UserInfo entity);

        /// <summary>
        /// Gets a user by name.
        /// </summary>
        UserInfo GetByUserName(string userName);
    }
}

namespace Ralsatra.GalteLin.Services
{
    /// <summary>
    /// The security settings of the application.
    /// </summary>
    public interface ISecurityConfiguration
    {
        /// <summary>
        /// Gets how long a password stays valid.
        /// </summary>
        TimeSpan PasswordExpirationRange { get; }

        /// <summary>
        /// Gets the idle time after which the application locks.
        /// </summary>
        TimeSpan AutoLockTimeSpan { get; }

        /// <summary>
        /// Gets the application's name.
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Gets the icon of the application's name.
        /// </summary>
        Uri ApplicationNameIcon { get; }

        /// <summary>
        /// Gets the application's version.
        /// </summary>
        string ApplicationVersion { get; }

        /// <summary>
        /// Gets whether the CLIA-compliant password rules apply.
        /// </summary>
        bool UseCLIACompliantPasswordRules { get; }

        /// <summary>
        /// Gets whether the license check passed.
        /// </summary>
        bool LicenseCheckPassed { get; }
    }
}
