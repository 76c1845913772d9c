using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using System.Globalization;
using static Ralsatra.ApplicationFramework.TestSupport.Resources.Strings;

namespace Ralsatra.ApplicationFramework.TestSupport.Utility
{
    /// <summary>
    /// Verifies that <see cref="INotifyPropertyChanged"/>-based clients of your object raise the proper PropertyChanged event.
    /// </summary>
    /// <typeparam name="TPropertySource">The type of the observed source object.</typeparam>
    public class PropertyChangedValidator<TPropertySource> : IDisposable
        where TPropertySource : INotifyPropertyChanged
    {
        private readonly TPropertySource observedSourceObject;

        // REMARK : The validation behavior can only be set here for now. After the
        //          instantiation of the PCV no further behavior changes are allowed ...
        private readonly PropertyChangedValidatorValidationBehavior validationBehavior;

        /// <summary>
        /// The mapping between property name and expected count of notifications.
        /// </summary>
        /// <remarks>
        /// This type of mapping is necessary for them to store expectations so that they can be validated at
        /// the most convenient place in their test methodology. The backing data type is required
        /// because . . .
        ///   1) we map a string to an certain expectation. we could also map it to a delegate, but by having the value be an
        ///      actual expectation object, there would be a strong dependency between the string and the linq-based creation of
        ///      the property changed event. For maintainablity reasons we keep this extra layer. That means the key must be string
        ///      and the value type can be anything. We only choose expectation because of the customization there.
        ///   2) KeyedCollection is not optimal here because we need random access.
        /// </remarks>
        private readonly Dictionary<string, PropertyChangedExpectation<TPropertySource>> propertyExpectations;

        /// <summary>
        /// Flag that prevents multiple registrations of the handler.
        /// </summary>
        private bool isHandlerRegisteredAtSourceObject = false;

        /// <summary>
        /// Flag that prevents multiple dispose looks like the suggested dispose pattern.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/> class.
        /// </summary>
        /// <param name="observedSourceObject">The observed source object.</param>
        public PropertyChangedValidator(TPropertySource observedSourceObject)
            : this(observedSourceObject, PropertyChangedValidatorValidationBehavior.Loose)
        { }
 
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/> class.
        /// </summary>
        /// <param name="observedSourceObject">The observed source object.</param>
        /// <param name="validationBehavior">The validation behavior.</param>
        public PropertyChangedValidator(TPropertySource observedSourceObject, PropertyChangedValidatorValidationBehavior validationBehavior)
        {
            // The source is not checked for null; a null source fails at the first Expect or
            // Verify, when the handler is attached or detached.
            this.observedSourceObject = observedSourceObject;
            this.validationBehavior = validationBehavior;
            this.propertyExpectations = new Dictionary<string, PropertyChangedExpectation<TPropertySource>>();
        }

        /// <summary>
        /// Creates an expectation for the property selected by the specified property expression.
        /// </summary>
        /// <param name="propertyExpression">The property expression.</param>
        /// <returns>The new expectation for the selected property.</returns>
        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "A nested generic is required here.")]
        public PropertyChangedExpectation<TPropertySource> Expect(Expression<Func<TPropertySource, Object>> propertyExpression)
        {
            // The key is the name taken from the expression, and the handler later looks it up
            // with the name the event reports. An event raised under a different string is never
            // counted against this expectation.
            string propertyName = PropertyHelper.GetPropertyName<TPropertySource>(propertyExpression);
            PropertyChangedExpectation<TPropertySource> newExpectation = new PropertyChangedExpectation<TPropertySource>(this, propertyName);

            // Don't allow to define multiple expectations for one property.
            if (this.propertyExpectations.ContainsKey(propertyName))
            {
                // Registering the same property twice throws, even if the second call would ask
                // for a different range.
                throw new PropertyChangedValidatorException(new RalsatraMessage(MessageKeys.PropertyChangedValidator_PropertyAlreadyRegisteredException, propertyName).ToString(CultureInfo.InvariantCulture));
            }
            // The handler is attached only after the first expectation is stored, so events raised
            // before Expect is first called are never counted.
            this.propertyExpectations.Add(propertyName, newExpectation);

            // Register now
            RegisterPropertyChangedHandlerAtSourceObject();

            // Return the expectations
            return newExpectation;
        }

        /// <summary>
        /// Verifies this instance.
        /// </summary>
        /// <exception cref="PropertyChangedValidatorException">Thrown if any expectation is not met.</exception>
        public void Verify()
        {
            // Switch off change handling
            this.observedSourceObject.PropertyChanged -= new PropertyChangedEventHandler(ObservedSourceObject_PropertyChanged);

            // Determine if expectations are satisified
            bool expectationsSatisfied = this.propertyExpectations.Values.All(expectation => expectation.AreExpectationsMet());
            // The handler was detached above, so events raised after verification no longer change
            // the counts. If the check fails, the exception still leaves the handler detached.
            if (!expectationsSatisfied)
            {
                // The message lists only the expectations that failed, one per line.
                string validationErrorMessage = GenerateValidationErrorMessage();

                throw new PropertyChangedValidatorException(validationErrorMessage);
            }
        }

        /// <summary>
        /// Generates the validation error message.
        /// </summary>
        /// <returns>The generated error message.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "JD: We create a technical string that is not part of globalization.")]
        private string GenerateValidationErrorMessage()
        {
            IEnumerable<string> errorMessages =
                from expectation in this.propertyExpectations.Values
                where !expectation.AreExpectationsMet()
                select StringFormatter.Format(CultureInfo.InvariantCulture, "Property '{0}' requires between {1} and {2} events, but was {3}",
                                              expectation.PropertyName, expectation.MinExpectedCount, expectation.MaxExpectedCount, expectation.ActualCount);

            // With the invariant culture, a failed Once() reads: "Property 'Name' requires between
            // 1 and 1 events, but was 2".
            return String.Join(Environment.NewLine, errorMessages.ToArray());
        }

        /// <summary>
        /// Registers the property changed handler at source object.
        /// </summary>
        private void RegisterPropertyChangedHandlerAtSourceObject()
        {
            // Guards against a second subscription, which would make every event count twice.
            if (!this.isHandlerRegisteredAtSourceObject)
            {
                this.observedSourceObject.PropertyChanged += new PropertyChangedEventHandler(ObservedSourceObject_PropertyChanged);
            }
            // The flag is never reset, not even after Verify detaches the handler, so any Expect
            // call made after Verify does not resubscribe.
            this.isHandlerRegisteredAtSourceObject = true;
        }

        /// <summary>
        /// Called when a property of the observed source object changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        /// <exception cref="PropertyChangedValidatorException">Thrown in strict mode if an unexpected property changed.</exception>
        private void ObservedSourceObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // In Strict mode, any notification for a property without an expectation throws inside
            // the source object's event raise, so the test fails where the change happens. Loose
            // mode ignores such notifications.
            if (this.validationBehavior == PropertyChangedValidatorValidationBehavior.Strict && (e.PropertyName == null || !this.propertyExpectations.ContainsKey(e.PropertyName)))
            {
                throw new PropertyChangedValidatorException(new RalsatraMessage(MessageKeys.PropertyChangedValidator_UnexpectedChangeOfPropertyException, e.PropertyName).ToString(CultureInfo.InvariantCulture));
            }

            // If any expectation exists for specific property increment the count
            if (e.PropertyName != null && this.propertyExpectations.ContainsKey(e.PropertyName))
            {
                // A notification with a null property name is not matched against the dictionary;
                // in Loose mode it is simply ignored.
                this.propertyExpectations[e.PropertyName].ActualCount++;
            }
        }

        #region Bulletproof code (CA3063) after Microsoft STD pattern

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                // Verification runs only on an explicit Dispose, so a using block checks the
                // expectations when it ends. A failed check throws from Dispose, and the validator
                // is still marked disposed afterwards.
                if (disposing)
                {
                    // Free managed objects.
                    this.Verify();
                }

                // No unmanaged objects to free.

                this.isDisposed = true;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="PropertyChangedValidator&lt;TPropertySource&gt;"/> class.
        /// </summary>
        ~PropertyChangedValidator()
        {
            // The finalizer path skips Verify, so a validator that is never disposed or verified
            // reports nothing.
            this.Dispose(false);
        }
        #endregion
    }
}
