namespace Ralsatra.ApplicationFramework.TestSupport.Resources
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The static, type-safe accessor class for 'Ralsatra.ApplicationFramework.TestSupport.Resources.Strings'.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Strings
    {
        /// <summary>
        /// The ResourceManager instance for this class.
        /// </summary>
        private static System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// A sync object that can be used by resource managers for synchronization purposes.
        /// </summary>
        private static object _internalSyncObject;

        /// <summary>
        /// Overrides the current threads CurrentUICulture property for all resource lookups using this strongly typed resource class.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Strings()
        {
        }

        /// <summary>
        /// Gets the sync object, creating it on first use.
        /// </summary>
        public static object InternalSyncObject
        {
            // The first use may race between threads, so creation goes through CompareExchange
            // instead of a plain assignment.
            get
            {
                // This unsynchronized null check is only a fast path. The CompareExchange below
                // decides which object is kept.
                if (_internalSyncObject == null)
                {
                    // CompareExchange stores the new object only if the field is still null.
                    // Racing threads therefore all end up locking the same instance, and a losing
                    // thread's object is dropped.
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }

                // Reads the field again rather than returning the object made here, so every
                // caller gets the instance that won the race.
                return _internalSyncObject;
            }
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The first check avoids taking the lock once the manager exists, which is the
                // case on every call after the first.
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    // Locks on the shared sync object so that only one thread builds the
                    // ResourceManager.
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        // Second check inside the lock. Another thread may have created the
                        // manager while this one waited; without this check a second manager would
                        // be built and would replace the first.
                        if (object.ReferenceEquals(_resourceManager, null)) 
                        { 
                            // The base name must match the namespace and file name of the embedded
                            // resources in this assembly. A wrong name does not fail here; the
                            // error shows up later, at the first GetString call.
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ralsatra.ApplicationFramework.TestSupport.Resources.Strings", typeof(Strings).Assembly));
                        }
                    }
                    finally
                    {
                        // Released in finally so that the lock is freed even if building the
                        // manager throws.
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }

                return _resourceManager;
            }
        }

        /// <summary>
        /// Gets or sets the culture, overriding the current threads CurrentUICulture property, for all resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // Null by default. Null means lookups fall back to the current thread's
                // CurrentUICulture.
                return _resourceCulture;
            }

            set
            {
                // This setting is static, so it affects every lookup through this class on every
                // thread, and it persists across tests until it is reset.
                _resourceCulture = value;
            }
        }

        /// <summary>
        /// Looks up the localized string 'InvalidResultOfMockFinding'.
        /// </summary>
        public static string InvalidResultOfMockFinding
        {
            get
            {
                return ResourceManager.GetString("InvalidResultOfMockFinding", _resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized string 'LogMessage_ExceptionFormat'.
        /// </summary>
        public static string LogMessage_ExceptionFormat
        {
            get
            {
                // Returns null if the key exists in neither the chosen culture nor its fallback
                // cultures. Every property below follows the same pattern.
                return ResourceManager.GetString("LogMessage_ExceptionFormat", _resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized string 'PropertyChangedValidator_PropertyAlreadyRegisteredException'.
        /// </summary>
        public static string PropertyChangedValidator_PropertyAlreadyRegisteredException
        {
            get
            {
                return ResourceManager.GetString("PropertyChangedValidator_PropertyAlreadyRegisteredException", _resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized string 'PropertyChangedValidator_UnexpectedChangeOfPropertyException'.
        /// </summary>
        public static string PropertyChangedValidator_UnexpectedChangeOfPropertyException
        {
            get
            {
                return ResourceManager.GetString("PropertyChangedValidator_UnexpectedChangeOfPropertyException", _resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized string 'RegionMock_ViewAlreadyRegisteredException'.
        /// </summary>
        public static string RegionMock_ViewAlreadyRegisteredException
        {
            get
            {
                return ResourceManager.GetString("RegionMock_ViewAlreadyRegisteredException", _resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized string 'RegionMock_ViewIsNotContainedInViewMapException'.
        /// </summary>
        public static string RegionMock_ViewIsNotContainedInViewMapException
        {
            get
            {
                return ResourceManager.GetString("RegionMock_ViewIsNotContainedInViewMapException", _resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized string 'UserRepositoryMock_ApplicationMode_Closed'.
        /// </summary>
        public static string UserRepositoryMock_ApplicationMode_Closed
        {
            get
            {
                return ResourceManager.GetString("UserRepositoryMock_ApplicationMode_Closed", _resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized string 'UserRepositoryMock_ApplicationMode_UserDefinedTest'.
        /// </summary>
        public static string UserRepositoryMock_ApplicationMode_UserDefinedTest
        {
            get
            {
                return ResourceManager.GetString("UserRepositoryMock_ApplicationMode_UserDefinedTest", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The resource names defined by this class.
        /// </summary>
        public class ResourceNames
        {
            /// <summary>
            /// The resource name for 'LogMessage_ExceptionFormat'.
            /// </summary>
            public const string LogMessage_ExceptionFormat = "LogMessage_ExceptionFormat";
            /// <summary>
            /// The resource name for 'PropertyChangedValidator_PropertyAlreadyRegisteredException'.
            /// </summary>
            public const string PropertyChangedValidator_PropertyAlreadyRegisteredException = "PropertyChangedValidator_PropertyAlreadyRegisteredException";
            /// <summary>
            /// The resource name for 'PropertyChangedValidator_UnexpectedChangeOfPropertyException'.
            /// </summary>
            public const string PropertyChangedValidator_UnexpectedChangeOfPropertyException = "PropertyChangedValidator_UnexpectedChangeOfPropertyException";
            /// <summary>
            /// The resource name for 'RegionMock_ViewAlreadyRegisteredException'.
            /// </summary>
            public const string RegionMock_ViewAlreadyRegisteredException = "RegionMock_ViewAlreadyRegisteredException";
            /// <summary>
            /// The resource name for 'RegionMock_ViewIsNotContainedInViewMapException'.
            /// </summary>
            public const string RegionMock_ViewIsNotContainedInViewMapException = "RegionMock_ViewIsNotContainedInViewMapException";
            /// <summary>
            /// The resource name for 'UserRepositoryMock_ApplicationMode_Closed'.
            /// </summary>
            public const string UserRepositoryMock_ApplicationMode_Closed = "UserRepositoryMock_ApplicationMode_Closed";
            /// <summary>
            /// The resource name for 'UserRepositoryMock_ApplicationMode_UserDefinedTest'.
            /// </summary>
            public const string UserRepositoryMock_ApplicationMode_UserDefinedTest = "UserRepositoryMock_ApplicationMode_UserDefinedTest";
        }

        /// <summary>
        /// The keys of messages defined by this class.
        /// </summary>
        public class MessageKeys
        {
            /// <summary>
            /// Each field is assigned once, in the static constructor below, and never changed
            /// afterwards.
            /// </summary>
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _logMessage_ExceptionFormat;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _propertyChangedValidator_PropertyAlreadyRegisteredException;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _propertyChangedValidator_UnexpectedChangeOfPropertyException;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _regionMock_ViewAlreadyRegisteredException;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _regionMock_ViewIsNotContainedInViewMapException;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _userRepositoryMock_ApplicationMode_Closed;
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _userRepositoryMock_ApplicationMode_UserDefinedTest;
            
            /// <summary>
            /// Gets the message key with the id 'LogMessage_ExceptionFormat'.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey LogMessage_ExceptionFormat
            {
                get { return _logMessage_ExceptionFormat; }
            }

            /// <summary>
            /// Gets the message key with the id 'PropertyChangedValidator_PropertyAlreadyRegisteredException'.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey PropertyChangedValidator_PropertyAlreadyRegisteredException
            {
                get { return _propertyChangedValidator_PropertyAlreadyRegisteredException; }
            }

            /// <summary>
            /// Gets the message key with the id 'PropertyChangedValidator_UnexpectedChangeOfPropertyException'.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey PropertyChangedValidator_UnexpectedChangeOfPropertyException
            {
                get { return _propertyChangedValidator_UnexpectedChangeOfPropertyException; }
            }

            /// <summary>
            /// Gets the message key with the id 'RegionMock_ViewAlreadyRegisteredException'.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RegionMock_ViewAlreadyRegisteredException
            {
                get { return _regionMock_ViewAlreadyRegisteredException; }
            }

            /// <summary>
            /// Gets the message key with the id 'RegionMock_ViewIsNotContainedInViewMapException'.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RegionMock_ViewIsNotContainedInViewMapException
            {
                get { return _regionMock_ViewIsNotContainedInViewMapException; }
            }

            /// <summary>
            /// Gets the message key with the id 'UserRepositoryMock_ApplicationMode_Closed'.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UserRepositoryMock_ApplicationMode_Closed
            {
                get { return _userRepositoryMock_ApplicationMode_Closed; }
            }

            /// <summary>
            /// Gets the message key with the id 'UserRepositoryMock_ApplicationMode_UserDefinedTest'.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey UserRepositoryMock_ApplicationMode_UserDefinedTest
            {
                get { return _userRepositoryMock_ApplicationMode_UserDefinedTest; }
            }

            /// <summary>
            /// Runs once, before the first access to any MessageKeys member. It reads
            /// Strings.ResourceManager, so the manager is created at that point if it does not
            /// exist yet.
            /// </summary>
            static MessageKeys()
            {
        #pragma warning disable 618
                // Warning 618 (use of an obsolete member) is disabled around these constructor
                // calls. The seven keys take the numbers 1240000 to 1240006 with no gaps, but not
                // in the order of these lines. For example, the RegionMock keys hold 1240000 and
                // 1240001. A new key needs a number not used here, and its name must match a
                // resource name above.
                _logMessage_ExceptionFormat = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Ralsatra.ApplicationFramework.TestSupport.Resources.Strings.ResourceManager, @"LogMessage_ExceptionFormat", 1240004);
                _propertyChangedValidator_PropertyAlreadyRegisteredException = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Ralsatra.ApplicationFramework.TestSupport.Resources.Strings.ResourceManager, @"PropertyChangedValidator_PropertyAlreadyRegisteredException", 1240002);
                _propertyChangedValidator_UnexpectedChangeOfPropertyException = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Ralsatra.ApplicationFramework.TestSupport.Resources.Strings.ResourceManager, @"PropertyChangedValidator_UnexpectedChangeOfPropertyException", 1240003);
                _regionMock_ViewAlreadyRegisteredException = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Ralsatra.ApplicationFramework.TestSupport.Resources.Strings.ResourceManager, @"RegionMock_ViewAlreadyRegisteredException", 1240000);
                _regionMock_ViewIsNotContainedInViewMapException = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Ralsatra.ApplicationFramework.TestSupport.Resources.Strings.ResourceManager, @"RegionMock_ViewIsNotContainedInViewMapException", 1240001);
                _userRepositoryMock_ApplicationMode_Closed = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Ralsatra.ApplicationFramework.TestSupport.Resources.Strings.ResourceManager, @"UserRepositoryMock_ApplicationMode_Closed", 1240005);
                _userRepositoryMock_ApplicationMode_UserDefinedTest = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Ralsatra.ApplicationFramework.TestSupport.Resources.Strings.ResourceManager, @"UserRepositoryMock_ApplicationMode_UserDefinedTest", 1240006);
        #pragma warning restore 618
            }
        }
    }
}
