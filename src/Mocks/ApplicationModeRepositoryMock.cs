using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
	/// <summary>
	/// Defines a mock for <see cref="IApplicationModeRepository"/>
	/// </summary>
	public class ApplicationModeRepositoryMock : IApplicationModeRepository
	{

		/// <summary>
		/// Returns the default application mode, whatever the Id.
		/// </summary>
		/// <param name="id">An Id of the <see cref="ApplicationMode"/> instance.</param>
		/// <returns>The default ApplicationMode object.</returns>
		public ApplicationMode GetById(int id)
		{
			// The id is ignored. Any id, including an unknown or negative one, yields
			// UserRepositoryMock.DefaultApplicationMode, so tests cannot tell ids apart.
			return UserRepositoryMock.DefaultApplicationMode;
		}

		/// <summary>
		/// Returns the default application mode, whatever the Id.
		/// </summary>
		/// <param name="id">An Id of the <see cref="ApplicationMode"/> instance.</param>
		/// <returns>The default ApplicationMode object.</returns>
		[SuppressMessage("Microsoft.Usage", "CA1801", Justification="OL: Just a mock class.")]
		public ApplicationMode EagerGetById(int id)
		{
			return UserRepositoryMock.DefaultApplicationMode;
		}

		/// <summary>
		/// Returns a queryable collection of the default and another <see cref="ApplicationMode"/> instance.
		/// </summary>
		/// <returns>A list of all ApplicationMode instances.</returns>
		public IQueryable<ApplicationMode> GetAll()
		{
			// A new in-memory list is built on each call, so queries run as LINQ to Objects over
			// exactly two entries, with the default mode first.
			var collection = new List<ApplicationMode> { UserRepositoryMock.DefaultApplicationMode, UserRepositoryMock.AnotherApplicationMode };
			return collection.AsQueryable<ApplicationMode>();
		}

		/// <summary>
		/// Returns the same collection as <see cref="GetAll"/>.
		/// </summary>
		/// <returns>A list of all ApplicationMode instances.</returns>
		public IQueryable<ApplicationMode> GetAllAsLinq()
		{
			return GetAll();
		}

		/// <summary>
		/// Not supported by this mock.
		/// </summary>
		public void SaveOrUpdate(ApplicationMode entity)
		{
			// All write operations throw. A test path that saves, updates, deletes or adds a mode
			// fails rather than silently succeeding.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Not supported by this mock.
		/// </summary>
		public void Update(ApplicationMode entity)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Not supported by this mock.
		/// </summary>
		public void Delete(ApplicationMode entity)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Not supported by this mock.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801", Justification = "OL: Just a mock class.")]
		public int Add(ApplicationMode entity)
		{
			throw new NotImplementedException();
		}
	}
}
