using System.ComponentModel;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.TestSupport.Utility
{
    /// <summary>
    /// Allows you to query counted PropertyChanged events of a specific kind.
    /// </summary>
    /// <typeparam name="TPropertySource">The type of the node that is <see cref="INotifyPropertyChanged"/> and is observed.</typeparam>
    public class PropertyChangedExpectation<TPropertySource>
        where TPropertySource : INotifyPropertyChanged
    {
        /// <summary>
        /// Back reference returned by every range method, so a call such as Expect(...).Once()
        /// hands the caller back to the validator for chaining further expectations.
        /// </summary>
        private readonly PropertyChangedValidator<TPropertySource> expectationValidator;
        private string propertyName;
        /// <summary>
        /// Both bounds start at zero until a range method runs, so an expectation left without one
        /// behaves like Never(): any raised event makes it fail.
        /// </summary>
        private int minExpectedCount;
        private int maxExpectedCount;
        /// <summary>
        /// Raised only by the validator's PropertyChanged handler; a fresh expectation starts at
        /// zero.
        /// </summary>
        private int actualCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedExpectation&lt;TPropertySource&gt;"/> class.
        /// </summary>
        /// <param name="validator">The validator.</param>
        /// <param name="propertyName">Name of the property.</param>
        public PropertyChangedExpectation(PropertyChangedValidator<TPropertySource> validator, string propertyName)
        {
            this.expectationValidator = validator;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get { return this.propertyName; }
            private set { this.propertyName = value; }
        }

        /// <summary>
        /// Gets or sets the min expected count.
        /// </summary>
        /// <value>The min expected count.</value>
        public int MinExpectedCount
        {
            get { return this.minExpectedCount; }
            private set { this.minExpectedCount = value; }
        }

        /// <summary>
        /// Gets or sets the max expected count.
        /// </summary>
        /// <value>The max expected count.</value>
        public int MaxExpectedCount
        {
            get { return this.maxExpectedCount; }
            private set { this.maxExpectedCount = value; }
        }

        /// <summary>
        /// Gets or sets the actual count.
        /// </summary>
        /// <value>The actual count.</value>
        public int ActualCount
        {
            get { return this.actualCount; }
            // The setter is public, unlike the bounds, because the validator increments the count
            // from outside this class.
            set { this.actualCount = value; }
        }

        /// <summary>
        /// Expects that the PropertyChanged event for the specified propertyName will be raised at most once.
        /// </summary>
        /// <returns>
        /// The associated <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/>.
        /// </returns>
        public PropertyChangedValidator<TPropertySource> AtMostOnce()
        {
            // AtMostOnce also passes when the event never fires, since zero lies within the range
            // zero to one.
            this.MinExpectedCount = 0;
            this.MaxExpectedCount = 1;
            return this.expectationValidator;
        }

        /// <summary>
        /// Expects that the PropertyChange event for the specified propertyName will be raised exactly one time.
        /// </summary>
        /// <returns>
        /// The associated <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/>.
        /// </returns>
        public PropertyChangedValidator<TPropertySource> Once()
        {
            this.MinExpectedCount = 1;
            this.MaxExpectedCount = 1;
            return this.expectationValidator;
        }

        /// <summary>
        /// Expects that the PropertyChanged event for the specified propertyName will be raised
        /// at least <paramref name="minTimes"/> and at most <paramref name="maxTimes"/> times.
        /// </summary>
        /// <param name="minTimes">The min times.</param>
        /// <param name="maxTimes">The max times.</param>
        /// <returns>
        /// The associated <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/>.
        /// </returns>
        public PropertyChangedValidator<TPropertySource> Between(int minTimes, int maxTimes)
        {
            // The arguments are not checked; if minTimes is greater than maxTimes, no count can
            // fall in the range and verification always fails. Negative values are stored as
            // given.
            this.MinExpectedCount = minTimes;
            this.MaxExpectedCount = maxTimes;
            return this.expectationValidator;
        }

        /// <summary>
        /// Expects that the PropertyChange event for the specified propertyName will be raised exactly <paramref name="times"/> times.
        /// </summary>
        /// <param name="times">The times.</param>
        /// <returns>
        /// The associated <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/>.
        /// </returns>
        public PropertyChangedValidator<TPropertySource> Exactly(int times)
        {
            this.MinExpectedCount = times;
            this.MaxExpectedCount = times;
            return this.expectationValidator;
        }

        /// <summary>
        /// Expects that the PropertyChange event for the specified propertyName will not be raised.
        /// </summary>
        /// <returns>
        /// The associated <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/>.
        /// </returns>
        public PropertyChangedValidator<TPropertySource> Never()
        {
            // Same range as an expectation whose bounds were never set; spelled out so the test
            // states its intent.
            this.MinExpectedCount = 0;
            this.MaxExpectedCount = 0;
            return this.expectationValidator;
        }

        /// <summary>
        /// Determines whether all expectations are met.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if all expectations are met; otherwise, <c>false</c>.
        /// </returns>
        public bool AreExpectationsMet()
        {
            // Both bounds are inclusive: Between(2, 4) passes for 2, 3 or 4 events and fails for 1
            // or 5.
            return this.ActualCount <= this.MaxExpectedCount && this.ActualCount >= this.MinExpectedCount;
        }
    }
}
