/*
 * Provides the shared INotifyPropertyChanged plumbing for the app's view models. Every settable
 * property here stores into a backing field through SetProperty, which compares, assigns, runs an
 * optional callback and then calls OnPropertyChanged to raise PropertyChanged. The title starts as
 * the AppResources.Loading text, and the six color values are copied from Configuration.Instance
 * when each view model is created. Exceptions raised while notifying go to
 * ErrorHelper.ManageException instead of reaching the caller.
 */
using QuaveVan.Helpers;
using QuaveVan.Models;
using QuaveVan.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuaveVan.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Variables
        // ------------------------------------------------------------------------------------------------------------------------------------
        protected bool isBusy = false;

        protected string title = AppResources.Loading;

        /// <summary>
        /// Field initializers run once per instance, so these colors are a snapshot of
        /// Configuration.Instance at construction. A later change to the configuration reaches this
        /// view model only through the matching setter.
        /// </summary>
        protected string _colorBarBackground = Configuration.Instance.ColorBarBackground;
        protected string _colorBarText = Configuration.Instance.ColorBarText;
        protected string _colorBarItem = Configuration.Instance.ColorBarItem;
        protected string _colorBarItemSelected = Configuration.Instance.ColorBarItemSelected;
        protected string _colorBadgeBackground = Configuration.Instance.ColorBadgeBackground;
        protected string _colorBadgeText = Configuration.Instance.ColorBadgeText;

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Properties
        // ------------------------------------------------------------------------------------------------------------------------------------        
        public bool IsBusy
        {
            get { return isBusy; }
            // Setting the same value again raises nothing, because SetProperty returns early on
            // equality.
            set { SetProperty(ref isBusy, value); }
        }

        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        /// <summary>
        /// Navigation bar background color
        /// </summary>
        public string ColorBarBackground { get { return _colorBarBackground; } set { SetProperty(ref _colorBarBackground, value); } }

        /// <summary>
        /// Navigation bar text color
        /// </summary>
        public string ColorBarText { get { return _colorBarText; } set { SetProperty(ref _colorBarText, value); } }

        /// <summary>
        /// Navigation bar item color
        /// </summary>
        public string ColorBarItem { get { return _colorBarItem; } set { SetProperty(ref _colorBarItem, value); } }

        /// <summary>
        /// Navigation bar item color - Selected
        /// </summary>
        public string ColorBarItemSelected { get { return _colorBarItemSelected; } set { SetProperty(ref _colorBarItemSelected, value); } }

        /// <summary>
        /// Badge background color
        /// </summary>
        public string ColorBadgeBackground { get { return _colorBadgeBackground; } set { SetProperty(ref _colorBadgeBackground, value); } }

        /// <summary>
        /// Badge text color
        /// </summary>
        public string ColorBadgeText { get { return _colorBadgeText; } set { SetProperty(ref _colorBadgeText, value); } }

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- Methods
        // ------------------------------------------------------------------------------------------------------------------------------------
        #region --- Methods

        /// <summary>
        /// Set property and raise PropertyChanged event if value is different
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "", Action onChanged = null)
        {
            try
            {
                // Uses EqualityComparer<T>.Default, so two equal strings count as unchanged and no
                // event fires. Setting null over null also returns false.
                if (EqualityComparer<T>.Default.Equals(backingStore, value)) return false;
                backingStore = value;
                // onChanged runs after the field holds the new value but before listeners are
                // told, so the callback can read the updated state.
                onChanged?.Invoke();
                // When the caller omits propertyName, CallerMemberName supplies it: a call from
                // the IsBusy setter passes "IsBusy".
                OnPropertyChanged(propertyName);
                return true;
            }
            catch (Exception ex)
            {
                // If onChanged or a PropertyChanged handler throws, the field already holds the
                // new value, yet the method reports false.
                ErrorHelper.ManageException(this, ex);
                return false;
            }
        }

        #endregion

        // ------------------------------------------------------------------------------------------------------------------------------------
        // --- EVENTS
        // ------------------------------------------------------------------------------------------------------------------------------------
        #region --- Events

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            try
            {
                // With no subscribers, PropertyChanged is null and nothing is raised. A throwing
                // handler stops later handlers in the invocation list from running, and the
                // exception is handed to ErrorHelper.ManageException.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception ex)
            {
                ErrorHelper.ManageException(this, ex);
            }
        }

        #endregion
    }
}
