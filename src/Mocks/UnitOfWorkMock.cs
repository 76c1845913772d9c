using System;
using System.Diagnostics.CodeAnalysis;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// <see cref="IUnitOfWork"/> mock implementation
    /// </summary>
    public class UnitOfWorkMock : IUnitOfWork
    {
        private bool disposed;

        /// <summary>
        /// Initialize the class.
        /// </summary>
        /// <param name="container"></param>
        [SuppressMessage("Microsoft.Usage", "CA1801",
            Justification = "Just a mock class.")]
        public UnitOfWorkMock(IUnityContainer container)
        {
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        public void SetupObjectContext()
        {

        }

        /// <summary>
        /// Does nothing
        /// </summary>
        public void Commit()
        {
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        public IGenericTransaction StartTransaction()
        {
            // A new transaction each call; none is shared between callers.
            return new GenericTransactionMock();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            // Once disposed explicitly, the finalizer has nothing left to do and is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801", Justification = "Just a mock class.")]
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless.
            if (!this.disposed)
            {
                this.disposed = true;
            }
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        ~UnitOfWorkMock()
        {
            // Runs only if Dispose was never called.
            Dispose(false);
        }
    }
}
