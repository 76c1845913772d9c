/*
 * Checks the region mocks: a RegionManagerMock hands out regions by name, and each region tracks
 * its views, their names and which are active, raising change notifications as they change. Also
 * covered are single-active mode, the scoped manager returned by Add, exceptions carrying resource
 * texts, the tab-region switch and removing regions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Regions;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Ralsatra.ApplicationFramework.TestSupport.Mocks;
using Ralsatra.ApplicationFramework.TestSupport.Resources;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    [TestClass]
    public class RegionTests
    {
        [TestMethod]
        public void Regions()
        {
            var manager = new RegionManagerMock();
            // Indexing by name yields a region, and the same instance comes back when indexed
            // again at the end of this test.
            IRegion region = manager.Regions["Main"];
            var changed = new List<string>();
            region.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            var first = new object();
            var second = new object();

            // Without the scoped flag, Add returns the region's own manager.
            Assert.AreSame(manager, region.Add(first, "first"));
            // With the flag set, Add returns a separate RegionManagerMock.
            IRegionManager scoped = region.Add(second, "second", true);

            Assert.IsInstanceOfType(scoped, typeof(RegionManagerMock));
            Assert.AreNotSame(manager, scoped);
            // Each Add raises Views then ActiveViews, so two adds yield four names.
            CollectionAssert.AreEqual(new[] { "Views", "ActiveViews", "Views", "ActiveViews" }, changed);
            Assert.AreSame(second, region.GetView("second"));
            // An unknown view name yields null rather than an exception.
            Assert.IsNull(region.GetView("third"));
            // Added views start out active, in the order they were added.
            CollectionAssert.AreEqual(new[] { first, second }, region.ActiveViews.ToList());

            // Deactivating only drops the view from ActiveViews, and Views still holds it until
            // Remove.
            region.Deactivate(first);
            CollectionAssert.AreEqual(new[] { second }, region.ActiveViews.ToList());
            region.Activate(first);
            Assert.IsTrue(region.ActiveViews.Contains(first));

            region.Remove(first);
            CollectionAssert.AreEqual(new[] { second }, region.Views.ToList());
            Assert.AreSame(region, manager.Regions["Main"]);
        }

        [TestMethod]
        public void RegionMock_SingleActiveMode_LeavesOneActiveView()
        {
            // The third argument turns on single-active mode, so after activating second it is the
            // only active view.
            var region = new RegionMock(new RegionManagerMock(), "Main", true);
            var first = new object();
            var second = new object();
            region.Add(first);
            region.Add(second);

            region.Activate(second);

            CollectionAssert.AreEqual(new[] { second }, region.ActiveViews.ToList());
        }

        [TestMethod]
        public void RegionMock_ViewTwiceOrNotInRegion_ThrowsWithResourceText()
        {
            var region = new RegionMock(new RegionManagerMock(), "Main");
            var view = new object();
            region.Add(view);

            // Adding the same view object again throws even under a new name, with the resource
            // text as the whole message.
            var twice = Assert.ThrowsException<ArgumentException>(() => region.Add(view, "again"));
            Assert.AreEqual(Strings.RegionMock_ViewAlreadyRegisteredException, twice.Message);

            var stranger = new object();
            var deactivate = Assert.ThrowsException<ArgumentOutOfRangeException>(() => region.Deactivate(stranger));
            // StartsWith is used because ArgumentOutOfRangeException can append the parameter name
            // to its message.
            StringAssert.StartsWith(deactivate.Message, Strings.RegionMock_ViewIsNotContainedInViewMapException);
            var remove = Assert.ThrowsException<ArgumentOutOfRangeException>(() => region.Remove(stranger));
            StringAssert.StartsWith(remove.Message, Strings.RegionMock_ViewIsNotContainedInViewMapException);
        }

        [TestMethod]
        public void RegionManagerMock_CreateTabRegions_RemoveAndContains()
        {
            // With CreateTabRegions set, the indexer produces TabRegionMock regions.
            var tabs = new RegionManagerMock { CreateTabRegions = true };
            Assert.IsInstanceOfType(tabs.Regions["Tabs"], typeof(TabRegionMock));

            var plain = new RegionManagerMock();
            IRegion region = plain.Regions["Main"];
            Assert.IsNotInstanceOfType(region, typeof(TabRegionMock));
            Assert.AreSame(plain, region.RegionManager);

            Assert.IsTrue(plain.Regions.ContainsRegionWithName("Main"));
            // Remove reports true for an existing region and false once it is gone.
            Assert.IsTrue(plain.Regions.Remove("Main"));
            Assert.IsFalse(plain.Regions.ContainsRegionWithName("Main"));
            Assert.IsFalse(plain.Regions.Remove("Main"));
        }
    }
}
