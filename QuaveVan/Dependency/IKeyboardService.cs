/*
 * Declares events raised when the on-screen keyboard appears or hides, with arguments that carry
 * the keyboard height.
 */
namespace QuaveVan.Dependency;

public interface IKeyboardService
{
    event KeyboardServiceEventHandler KeyboardIsShown;
    event KeyboardServiceEventHandler KeyboardIsHidden;
}

public delegate void KeyboardServiceEventHandler(object sender, KeyboardServiceEventArgs e);

public class KeyboardServiceEventArgs : EventArgs
{
    public int KeyboardHeight { get; set; }

    public KeyboardServiceEventArgs() { }

    /// <summary>
    /// Chains to the parameterless constructor, then sets the height.
    /// </summary>
    public KeyboardServiceEventArgs(int keyboardHeight) : this() => KeyboardHeight = keyboardHeight;
}
