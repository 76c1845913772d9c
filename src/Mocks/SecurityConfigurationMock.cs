/*
 * Supplies fixed security settings for tests: every getter either returns a literal or computes
 * its value on each read, and the class stores no state, so reads can happen in any order.
 */
using System;
using Ralsatra.GalteLin.Services;

using KeyCheckHelper;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// <see cref="ISecurityConfiguration"/> mock implementation with hard coded certain string constants.
    /// </summary>
    public class SecurityConfigurationMock : ISecurityConfiguration
    {
        /// <inheritdoc />
        public TimeSpan PasswordExpirationRange
        {
            // Builds a new span of 5 days, 4 hours, 3 minutes and 2 seconds on every read, equal
            // to AutoLockTimeSpan.
            get { return new TimeSpan(5, 4, 3, 2); }
        }

        /// <inheritdoc />
        public TimeSpan AutoLockTimeSpan
        {
            get { return new TimeSpan(5, 4, 3, 2); }
        }

        /// <inheritdoc />
        public string ApplicationName
        {
            // Obtained from Checks.hIexe1p8v on each read; nothing is cached here.
            get { return Checks.hIexe1p8v(1048); }
        }

        /// <inheritdoc />
        public Uri ApplicationNameIcon
        {
            // No icon is given, so code reading this must handle null.
            get { return null; }
        }

        /// <inheritdoc />
        public string ApplicationVersion
        {
            get { return Checks.hIexe1p8v(1066); }
        }

        /// <inheritdoc />
        public bool UseCLIACompliantPasswordRules
        {
            get { return false; }
        }

        /// <inheritdoc />
        public bool LicenseCheckPassed
        {
            get { return true; }
        }
    }
}
