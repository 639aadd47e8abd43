/*
 * Base for view models that raise PropertyChanged by property name; NotifyPropertyChanged does
 * nothing while no handler is attached.
 */
using System.ComponentModel;

namespace Prinelio.Belvodex.Windows
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
