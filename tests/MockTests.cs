/*
 * Exercises the test-support mocks one at a time: the console logger's recorded entries, the
 * synchronous dispatchers, the user and application-mode repositories, the audit trail's console
 * output and the service locator over a Unity container. Each test builds its own instances, so
 * the tests share no state apart from the console writer that AuditTrail swaps and puts back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Ralsatra.ApplicationFramework.TestSupport.Resources;
using Ralsatra.ApplicationFramework.TestSupport.Utility;
using Unity;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    [TestClass]
    public class MockTests
    {
        [TestMethod]
        public void ConsoleLogger()
        {
            var logger = new ConsoleLogger();
            var message = new RalsatraMessage(Strings.MessageKeys.LogMessage_ExceptionFormat, "disk full");

            logger.Log(RalsatraLogLevel.Trace, RalsatraLogCategory.General, message);
            logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.General, message);
            logger.Log(RalsatraLogCategory.General, new InvalidOperationException("boom"));

            // The expected list shows that the Trace entry is not recorded. The exception logged
            // with only a category is recorded as Fatal, with the exception-format text built from
            // the exception's message. Each entry reads as level, colon, category, dash, text, for
            // example "Error: General-" followed by the message.
            CollectionAssert.AreEqual(
                new[]
                {
                    "Error: General-" + message.ToString(CultureInfo.InvariantCulture),
                    "Fatal: General-" + new RalsatraMessage(Strings.MessageKeys.LogMessage_ExceptionFormat, "boom").ToString(CultureInfo.InvariantCulture),
                },
                logger.LogMessages.ToArray());
            // This confirms that the second entry carries the exception's own message, "boom".
            StringAssert.Contains(logger.LogMessages[1], "boom");
        }

        [TestMethod]
        public void SynchronousDispatchers()
        {
            var dispatcher = new DispatcherMock();
            object received = null;
            dispatcher.BeginInvoke(new Action<object>(arg => received = arg), (object)"arg");
            Assert.AreEqual("arg", received);
            // Invoke passes the arguments to the delegate and returns its result: 2 + 3 gives 5.
            Assert.AreEqual(5, dispatcher.Invoke(new Func<int, int, int>((a, b) => a + b), 2, 3));
            Assert.AreSame(Thread.CurrentThread, dispatcher.Thread);

            var calls = "";
            // The constructor's callback runs before each delegate. Here Invoke with 6 returns 7,
            // and the calls string reads "callback;delegate;".
            var counting = new RalsatraDispatcherMock(() => calls += "callback;");
            Assert.AreEqual(7, counting.Invoke(new Func<int, int>(a => { calls += "delegate;"; return a + 1; }), 6));
            Assert.AreEqual("callback;delegate;", calls);
        }

        [TestMethod]
        public void RalsatraDispatcherMock_DelegateThrows_CallbackRanBefore()
        {
            var callbacks = 0;
            var dispatcher = new RalsatraDispatcherMock(() => callbacks++);

            // The delegate's InvalidOperationException arrives wrapped in a
            // TargetInvocationException. A callbacks count of 1 shows that the callback still ran
            // once before the throw.
            Assert.ThrowsException<TargetInvocationException>(() => dispatcher.BeginInvoke(new Action(() => throw new InvalidOperationException())));

            Assert.AreEqual(1, callbacks);
        }

        [TestMethod]
        public void Users()
        {
            var users = new UserRepositoryMock();

            // The repository holds exactly one user, an administrator. GetById(42) and a lookup by
            // that user's name both return it, and an unknown name gives null.
            var admin = users.GetAll().Single();
            Assert.IsTrue(admin.IsAdministrator);
            Assert.AreEqual(admin.UserName, users.GetById(42).UserName);
            Assert.AreEqual(admin.UserName, users.GetByUserName(admin.UserName).UserName);
            Assert.IsNull(users.GetByUserName(admin.UserName + "x"));
            // Add returns 0 rather than throwing, while SaveOrUpdate and Update throw
            // NotImplementedException.
            Assert.AreEqual(0, users.Add(admin));
            Assert.ThrowsException<NotImplementedException>(() => users.SaveOrUpdate(admin));
            Assert.ThrowsException<NotImplementedException>(() => users.Update(admin));
        }

        [TestMethod]
        public void ApplicationModes()
        {
            var modes = new ApplicationModeRepositoryMock();

            // Any id, here -3, returns the very DefaultApplicationMode instance. GetAll yields the
            // two modes in order, the default first.
            Assert.AreSame(UserRepositoryMock.DefaultApplicationMode, modes.GetById(-3));
            CollectionAssert.AreEqual(
                new[] { UserRepositoryMock.DefaultApplicationMode, UserRepositoryMock.AnotherApplicationMode },
                modes.GetAll().ToArray());
            Assert.AreEqual(Strings.UserRepositoryMock_ApplicationMode_Closed, UserRepositoryMock.DefaultApplicationMode.Label);
            Assert.ThrowsException<NotImplementedException>(() => modes.Add(UserRepositoryMock.AnotherApplicationMode));
        }

        [TestMethod]
        public void AuditTrail()
        {
            var message = new RalsatraMessage(Strings.MessageKeys.LogMessage_ExceptionFormat, "user renamed");
            var output = new StringWriter();
            var console = Console.Out;
            // Console.Out is swapped for a StringWriter to capture the audit output. It is put
            // back in finally so that a throwing call cannot leave later tests writing into this
            // writer.
            Console.SetOut(output);
            try
            {
                new AuditTrailLoggerMock().LogUserChanges("someone", message);
            }
            finally
            {
                Console.SetOut(console);
            }

            // The captured output holds both the message key's id and the message text in the
            // current UI culture.
            StringAssert.Contains(output.ToString(), Strings.MessageKeys.LogMessage_ExceptionFormat.Id.ToString(CultureInfo.InvariantCulture));
            StringAssert.Contains(output.ToString(), message.ToString(CultureInfo.CurrentUICulture));
        }

        [TestMethod]
        public void ServiceLocatorOverContainer()
        {
            var container = new UnityContainer();
            var unnamed = new ViewMock();
            var named = new ViewMock();
            // This registers one unnamed instance and one instance under "named", both of the same
            // type.
            container.RegisterInstance(unnamed).RegisterInstance("named", named);
            var locator = new ServiceLocatorMock(container);

            Assert.AreSame(unnamed, locator.GetInstance<ViewMock>());
            Assert.AreSame(named, locator.GetInstance(typeof(ViewMock), "named"));
            // GetAllInstances yields only the named instance, which matches Unity's ResolveAll
            // leaving out unnamed registrations.
            Assert.AreSame(named, locator.GetAllInstances<ViewMock>().Single());
            // GetService by type alone returns the unnamed registration, as GetInstance without a
            // name does.
            Assert.AreSame(unnamed, locator.GetService(typeof(ViewMock)));
        }
    }
}
