/*
 * A compound onboarding control that inflates a layout with an add-photo area, a thumbnail button
 * and a hint line. Taps on the first two are forwarded to bound commands, each given
 * PhotoCommandParameter. Setting either PhotoCommandParameter or PhotographPath reruns the
 * thumbnail load, so the thumbnail reflects the state after whichever of the two is set last.
 */
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Quadetro.Phone.Droid.Support;

namespace Quadetro.Phone.Droid.Controls
{
    [Register("quadetro.phone.droid.controls.OnboardingAddPhoto")]
    public class OnboardingAddPhoto : RelativeLayout
    {
        /// <summary>
        /// Passed to OnboardingImageHelper.LoadBitmapByKey as its size argument.
        /// </summary>
        private const int MaxImageWidthOrHeight = 600;

        private readonly Context _context;
        private readonly LinearLayout _addPhotoButton;
        private readonly ImageButton _viewPhotoButton;
        private readonly TextView _hintTextView;

        private object _photoCommandParameter;
        private string _photographPath;
        private ICommand _addPhotoCommand;
        private ICommand _viewPhotoCommand;
        private string _hint;

        /// <summary>
        /// The child views are looked up right after inflation into this view, so the layout must
        /// contain all three ids.
        /// </summary>
        public OnboardingAddPhoto(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _context = context;

            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.control_onboarding_add_photo_button, this);

            _addPhotoButton = FindViewById<LinearLayout>(Resource.Id.add_photo_button);
            _viewPhotoButton = FindViewById<ImageButton>(Resource.Id.image_button);
            _hintTextView = FindViewById<TextView>(Resource.Id.hint_text_view);

            _addPhotoButton.Click += _addPhotoButton_Click;
            _viewPhotoButton.Click += _viewPhotoButton_Click;
        }

        /// <summary>
        /// The command is called without a null check, so AddPhotoCommand must be bound before the
        /// control can be tapped; the same holds for ViewPhotoCommand below.
        /// </summary>
        private void _addPhotoButton_Click(object sender, System.EventArgs e)
        {
            _addPhotoCommand.Execute(PhotoCommandParameter);
        }

        private void _viewPhotoButton_Click(object sender, System.EventArgs e)
        {
            _viewPhotoCommand.Execute(PhotoCommandParameter);
        }

        public object PhotoCommandParameter
        {
            get
            {
                return _photoCommandParameter;
            }
            set
            {
                _photoCommandParameter = value;
                LoadImageIfPossible();
            }
        }

        public string PhotographPath
        {
            get
            {
                return _photographPath;
            }
            set
            {
                _photographPath = value;
                LoadImageIfPossible();
            }
        }

        private void LoadImageIfPossible()
        {
            // Both values must be set, but the bitmap is loaded by the parameter taken as a
            // string. The path only gates the load, and a non-string parameter gives a null key.
            if (_photographPath != null && _photoCommandParameter != null)
            {
                var bitmap = OnboardingImageHelper.LoadBitmapByKey(_photoCommandParameter as string, MaxImageWidthOrHeight);
                // If no bitmap comes back, the button keeps whatever image and visibility it had
                // before.
                if (bitmap != null)
                {
                    _viewPhotoButton.SetImageBitmap(bitmap);
                    _viewPhotoButton.Visibility = ViewStates.Visible;
                    return;
                }
            }
            else
            {
                // With either value missing, the thumbnail is cleared and the button removed from
                // the layout.
                _viewPhotoButton.SetImageBitmap(null);
                _viewPhotoButton.Visibility = ViewStates.Gone;
            }
        }

        public ICommand AddPhotoCommand
        {
            get
            {
                return _addPhotoCommand;
            }
            set
            {
                _addPhotoCommand = value;
            }
        }

        public ICommand ViewPhotoCommand
        {
            get
            {
                return _viewPhotoCommand;
            }
            set
            {
                _viewPhotoCommand = value;
            }
        }

        public string Hint
        {
            get
            {
                return _hint;
            }
            set
            {
                _hint = value;
                _hintTextView.Text = Hint;
            }
        }
    }
}
