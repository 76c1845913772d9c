/*
 * Exercises PropertyChangedValidator, which counts PropertyChanged events per property of a view
 * model and checks them against ranges set by a fluent chain of Expect calls. Verify, called
 * directly or through Dispose, reports every count outside its range, while strict mode throws as
 * soon as a property with no expectation is raised.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.TestSupport.Utility;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    [TestClass]
    public class PropertyChangedValidatorTests
    {
        [TestMethod]
        public void PropertyChangedExpectations()
        {
            var viewModel = new TestViewModel();
            // Leaving the using block disposes the validator, which verifies, so any count out of
            // range fails the test here.
            using (var validator = new PropertyChangedValidator<TestViewModel>(viewModel))
            {
                validator.Expect(x => x.Name).Between(2, 3)
                         .Expect(x => x.Age).AtMostOnce();

                viewModel.Name = "a";
                viewModel.Name = "b";
                viewModel.RaiseAgeChanged();
                viewModel.RaiseAllPropertiesChanged();
            }

            // A new validator sees none of the earlier Name changes, so the single change below
            // meets Once.
            var once = new PropertyChangedValidator<TestViewModel>(viewModel);
            once.Expect(x => x.Name).Once().Expect(x => x.Age).Never();
            viewModel.Name = "c";
            once.Verify();

            var exactly = new PropertyChangedValidator<TestViewModel>(viewModel);
            exactly.Expect(x => x.Name).Exactly(2);
            viewModel.Name = "d";
            viewModel.Name = "e";
            exactly.Verify();
        }

        [TestMethod]
        public void Verify_Failed_ListsEachUnmetExpectation()
        {
            var viewModel = new TestViewModel();
            var validator = new PropertyChangedValidator<TestViewModel>(viewModel);
            validator.Expect(x => x.Name).Once().Expect(x => x.Age).Between(1, 2);
            viewModel.Name = "a";
            viewModel.Name = "b";

            // Both unmet expectations come back in one exception, one line each, in the order they
            // were declared.
            var failure = Assert.ThrowsException<PropertyChangedValidatorException>(() => validator.Verify());

            // Once is rendered as the range 1 to 1, and the two Name assignments give a count of
            // 2.
            Assert.AreEqual(
                "Property 'Name' requires between 1 and 1 events, but was 2" + Environment.NewLine +
                "Property 'Age' requires between 1 and 2 events, but was 0",
                failure.Message);
        }

        [TestMethod]
        public void StrictModeAndSecondExpect_Throw_DisposeVerifies()
        {
            var viewModel = new TestViewModel();
            var strict = new PropertyChangedValidator<TestViewModel>(viewModel, PropertyChangedValidatorValidationBehavior.Strict);
            strict.Expect(x => x.Name).Once();

            // In strict mode an event for a property with no expectation throws from inside the
            // raising call.
            var unexpected = Assert.ThrowsException<PropertyChangedValidatorException>(() => viewModel.RaiseAgeChanged());
            StringAssert.Contains(unexpected.Message, "'Age'");
            Assert.ThrowsException<PropertyChangedValidatorException>(() => viewModel.RaiseAllPropertiesChanged());
            // Declaring a second expectation for the same property throws.
            var twice = Assert.ThrowsException<PropertyChangedValidatorException>(() => strict.Expect(x => x.Name).Never());
            StringAssert.Contains(twice.Message, "'Name'");

            // Dispose verifies, and Name was never raised, so its Once expectation fails with a
            // count of 0.
            var disposed = Assert.ThrowsException<PropertyChangedValidatorException>(() => strict.Dispose());
            StringAssert.Contains(disposed.Message, "but was 0");
        }
    }
}
