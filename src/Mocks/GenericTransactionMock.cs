using System;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
	/// <summary>
	/// Commit and Rollback have no effect, so tests see no data change from either one.
	/// </summary>
	public class GenericTransactionMock : IGenericTransaction, IDisposable
	{
		#region Private fields

		private bool _disposed;

		#endregion

		#region Implementation of IGenericTransaction

		public void Commit()
		{
			// Just a Mock class. Therefore not implementing anything. 
		}

		public void Rollback()
		{
			// Just a Mock class. Therefore not implementing anything. 
		}

		#endregion

		#region Implementation of IDisposable

		public void Dispose()
		{
			Dispose(true);
			// After an explicit Dispose the finalizer is suppressed, so it runs only for
			// transactions that were never disposed.
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Private methods

		[SuppressMessage("Microsoft.Usage", "CA1801", Justification="OL: Just a mock class.")]
		private void Dispose(bool disposing)
		{
			// This flag makes repeated Dispose calls harmless.
			if (!_disposed)
			{
				_disposed = true;
				// Just a Mock class. Therefore not implementing anything. 
			}
		}
		#endregion

		#region Public methods

		~GenericTransactionMock()
		{
			Dispose(false);
		}

		#endregion
	}
}
