using Unity;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ralsatra.ApplicationFramework.TestSupport.Mocks
{
    /// <summary>
    /// <see cref="IUnityContainer"/> <see cref="IUnitOfWorkFactory"/> mock implementation with hard coded certain 
    /// string constants.
    /// </summary>
    public class UnitOfWorkFactoryMock : IUnitOfWorkFactory
    {
        private readonly IUnityContainer container;

        /// <summary>
        /// Initialize the class.
        /// </summary>
        /// <param name="container"></param>
        public UnitOfWorkFactoryMock(IUnityContainer container)
        {
            // Not checked for null; Create fails if the container is null.
            this.container = container;
        }

        /// <inheritdoc />
        public IUnitOfWork Create()
        {
            // Resolving through the container lets Unity supply the constructor's container
            // argument. Under the default lifetime each call returns a new instance.
            UnitOfWorkMock unitOfWork = this.container.Resolve<UnitOfWorkMock>();

            // A no-op here; called before returning so the unit of work is set up the same way
            // each time.
            unitOfWork.SetupObjectContext();
            return unitOfWork;
        }
    }
}
