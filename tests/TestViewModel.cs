/*
 * Test view model whose Name setter raises PropertyChanged on every assignment, while Age notifies
 * only through RaiseAgeChanged.
 */
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.TestSupport.Tests
{
    /// <summary>
    /// A view model as a test author writes one: a name that raises PropertyChanged when it changes.
    /// </summary>
    public class TestViewModel : ViewModelBase, INotifyPropertyChanged
    {
        private string name;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                // No equality check is made, so assigning the same value still raises the event.
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Name)));
            }
        }

        /// <summary>
        /// Auto-property, so setting it raises nothing by itself.
        /// </summary>
        public int Age { get; set; }

        public void RaiseAgeChanged()
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Age)));
        }

        public void RaiseAllPropertiesChanged()
        {
            // A null property name tells listeners that all properties changed.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }
    }
}
