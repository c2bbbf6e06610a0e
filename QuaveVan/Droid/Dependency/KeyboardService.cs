/*
 * Detects the soft keyboard opening and closing by hooking the main activity's global layout
 * callback and reading the IME bottom inset on every layout pass. Events fire only on transitions,
 * because wasShown remembers the last state and repeated layouts at the same height raise nothing.
 * The hook is attached once in the constructor, so an instance built while MainActivity.Instance
 * is null never raises events.
 */
using Android.Service.Autofill;
using AndroidX.Core.View;
using QuaveVan.Dependency;
using QuaveVan.Helpers;
using System;

namespace QuaveVan.Droid.Dependency
{
    public class KeyboardService : IKeyboardService
    {
        public event KeyboardServiceEventHandler KeyboardIsShown;
        public event KeyboardServiceEventHandler KeyboardIsHidden;

        public KeyboardService()
        {
            Logger.Instance.Debug(this);

            // This is the only subscription point, so the activity must exist before this service
            // is constructed.
            SubscribeEvents();
        }

        public void OnGlobalLayout(object sender, EventArgs args)
        {
            Logger.Instance.Debug(this);

            try
            {
                // A null result here makes the next line throw, and the catch block handles that
                // exception.
                var insets = ViewCompat.GetRootWindowInsets(MainActivity.Instance?.Window.DecorView);
                var keyboardHeight = insets.GetInsets(WindowInsetsCompat.Type.Ime()).Bottom;
                Logger.Instance.Debug(this, $"keyboardHeight: {keyboardHeight}");

                // For example, layout heights 0, 820, 820, 0 raise Shown once at the first 820 and
                // Hidden once at the final 0.
                if (!wasShown && keyboardHeight > 0)
                {
                    KeyboardIsShown?.Invoke(this, new KeyboardServiceEventArgs(keyboardHeight));
                    wasShown = true;
                }
                else if (wasShown && keyboardHeight == 0)
                {
                    KeyboardIsHidden?.Invoke(this, new KeyboardServiceEventArgs(keyboardHeight));
                    wasShown = false;
                }
            }
            catch (Exception exc)
            {
                ErrorHelper.ManageException(this, exc);
            }
        }

        /// <summary>
        /// Starts false, so a keyboard that is already open is reported by the first layout pass
        /// with a nonzero height.
        /// </summary>
        private bool wasShown = false;

        private void SubscribeEvents()
        {
            Logger.Instance.Debug(this);

            if (MainActivity.Instance != null)
            {
                MainActivity.Instance.Window.DecorView.ViewTreeObserver.GlobalLayout += OnGlobalLayout;
            }
        }
    }
}
