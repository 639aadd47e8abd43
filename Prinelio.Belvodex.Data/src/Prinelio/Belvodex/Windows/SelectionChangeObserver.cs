/*
 * Keeps a list of ISelectionChangeObserver instances and calls OnSelectionChange on each one, in
 * registration order, when NotifyObservers runs.
 */
using System.Collections.Generic;
using Prinelio.Belvodex.Windows.Interfaces;

namespace Prinelio.Belvodex.Windows
{
    /// <summary>
    /// Meldet eine geänderte Markierung an alle angemeldeten Beobachter
    /// </summary>
    public class SelectionChangeObserver
    {
        #region Fields

        private readonly List<ISelectionChangeObserver> _observers = new List<ISelectionChangeObserver>();

        #endregion

        #region Methods

        public void Register(ISelectionChangeObserver observer)
        {
            // Duplicates are ignored, so an observer is notified once per call.
            if (!_observers.Contains(observer))
                _observers.Add(observer);
        }

        public void Unregister(ISelectionChangeObserver observer)
        {
            _observers.Remove(observer);
        }

        public void NotifyObservers()
        {
            // Iterating over a copy lets an observer register or unregister during notification
            // without breaking the loop.
            foreach (var observer in _observers.ToArray())
                observer.OnSelectionChange();
        }

        #endregion
    }
}
