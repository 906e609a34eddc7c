/*
 * Tests how navigation items report activation, visibility and expansion. It records
 * PropertyChanged names in order and counts command runs through fields the lambdas close over.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class NavigationTests
    {
        private readonly List<string> raised = new List<string>();
        private int runs;
        private bool canRun = true;

        /// <summary>
        /// Attaches the recorder and returns the same item, so it can wrap construction.
        /// </summary>
        private T Watch<T>(T source) where T : INotifyPropertyChanged
        {
            source.PropertyChanged += (sender, e) => this.raised.Add(e.PropertyName);
            return source;
        }

        [Fact]
        public void ActivatingAnItem_RunsItsCommandOnce_WhenItCanExecute()
        {
            var item = this.Watch(new SimpleNavigationItem("Orders", () => this.runs++, () => this.canRun));

            // Trace: the first true runs the command and raises IsActive. The repeated true raises
            // nothing. False raises. With canRun false, true raises but does not run the command.
            // That gives three notifications and one run.
            item.IsActive = true;
            item.IsActive = true;
            item.IsActive = false;
            this.canRun = false;
            item.IsActive = true;

            Assert.Equal(1, this.runs);
            Assert.Equal(new[] { "IsActive", "IsActive", "IsActive" }, this.raised);
        }

        [Fact]
        public void AppStateChanges_ReRaiseIsVisible_OnlyForAppStateAndOnlyOnChange()
        {
            var appState = new AppStateManager();
            var item = this.Watch(new HierarchicalNavigationItem("Orders", () => { }, () => true, () => appState.AppState == AppStates.UserLoggedOn));
            // Routes app state changes into the item so it can re-raise IsVisible.
            appState.PropertyChanged += item.OnExternalPropertyChanged;

            Assert.False(item.IsVisible);
            // The first change to UserLoggedOn raises IsVisible. Setting the same value again and
            // an unrelated property name both raise nothing.
            appState.AppState = AppStates.UserLoggedOn;
            appState.AppState = AppStates.UserLoggedOn;
            item.OnExternalPropertyChanged(appState, new PropertyChangedEventArgs("Other"));

            Assert.Equal(new[] { "IsVisible" }, this.raised);
            Assert.True(item.IsVisible);
            // Without a visibility predicate, an item is always visible.
            Assert.True(new SimpleNavigationItem("Always", () => { }, () => true).IsVisible);
        }

        [Fact]
        public void IsExpanded_NotifiesOnChangeOnly()
        {
            var item = this.Watch(new HierarchicalNavigationItem("Group", () => this.runs++, () => true));

            // Setting false on an item that is not expanded raises nothing. Expanding never runs
            // the item's command.
            item.IsExpanded = false;
            item.IsExpanded = true;
            item.IsExpanded = true;

            Assert.Equal(new[] { "IsExpanded" }, this.raised);
            Assert.Equal(0, this.runs);
        }
    }
}
