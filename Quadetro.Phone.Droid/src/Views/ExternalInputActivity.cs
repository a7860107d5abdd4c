using System.Text;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Droid.Views
{
    /// <summary>
    /// Screen that takes input from a keyboard-wedge scanner, which types a barcode's characters
    /// and then Enter: the characters are collected and Enter hands them to
    /// ExternalInputCaptured. Keys typed into a focused text field are left to that field.
    /// </summary>
    public abstract class ExternalInputActivity<TViewModel> : MvxActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        private readonly StringBuilder _externalInput = new StringBuilder();

        public override bool DispatchKeyEvent(KeyEvent e)
        {
            if (e.Action == KeyEventActions.Up && !(CurrentFocus is EditText))
            {
                if (e.KeyCode == Keycode.Enter && _externalInput.Length > 0)
                {
                    var input = _externalInput.ToString();
                    _externalInput.Clear();
                    ExternalInputCaptured(input);
                    return true;
                }
                if (e.UnicodeChar != 0)
                {
                    _externalInput.Append((char)e.UnicodeChar);
                }
            }

            return base.DispatchKeyEvent(e);
        }

        /// <summary>
        /// Takes a scanned or typed code; the scanning screens also feed their camera and scanhead
        /// scans here.
        /// </summary>
        public virtual void ExternalInputCaptured(string input)
        {
        }
    }
}
