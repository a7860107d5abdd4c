/*
 * Takes waybill numbers either typed into a text field or read by a hardware scanhead, and reports
 * each one through WaybillNumberAvailable. Both sources meet in ServiceWaybill, and a scanned
 * number is also copied into the field. The scanhead is looked up once when the control is
 * created. It is hooked up and enabled only while the view is attached to a window, then unhooked
 * and disabled on detach.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Quadetro.Phone.Droid.Scanheads;

namespace Quadetro.Phone.Droid.Controls
{
    public class ScanheadBarcodeScanner : RelativeLayout
    {
        private readonly Context _context;
        private readonly EditText _waybillEntryField;
        private readonly ImageButton _waybillFieldClearButton;
        /// <summary>
        /// Null on devices without a scanhead, which makes every scanhead step in attach and detach
        /// a no-op.
        /// </summary>
        private readonly IScanhead _scanhead = Scanheads.Scanheads.HasScanhead ? Scanheads.Scanheads.Scanhead : null;

        public event EventHandler<string> WaybillNumberAvailable;

        public ScanheadBarcodeScanner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _context = context;

            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.control_scanhead_barcode_scanner, this);

            _waybillFieldClearButton = FindViewById<ImageButton>(Resource.Id.clear_waybill);
            _waybillEntryField = FindViewById<EditText>(Resource.Id.enter_waybill_EditText);
            _waybillEntryField.EditorAction += (object sender, TextView.EditorActionEventArgs args) =>
            {
                if(args.ActionId == ImeAction.Done || args.ActionId == ImeAction.Send)
                {
                    // Blank or whitespace-only text is not submitted.
                    if(!string.IsNullOrWhiteSpace(_waybillEntryField.Text))
                    {
                        ServiceWaybill(this, _waybillEntryField.Text);
                    }
                }
            };

            _waybillEntryField.AfterTextChanged += OnWaybillEntryFieldOnAfterTextChanged;

            _waybillFieldClearButton.Click += (object sender, EventArgs args) =>
            {
                _waybillEntryField.Text = string.Empty;
            };

            // Run once so the clear button starts hidden for an empty field.
            OnWaybillEntryFieldOnAfterTextChanged(this, EventArgs.Empty);
        }

        private void OnWaybillEntryFieldOnAfterTextChanged(object sender, EventArgs e)
        {
            // Only a truly empty string hides the button; text made of spaces still shows it.
            _waybillFieldClearButton.Visibility = _waybillEntryField.Text == string.Empty ? ViewStates.Gone : ViewStates.Visible;
        }

        private void ServiceWaybill(object sender, string waybill)
        {
            WaybillNumberAvailable?.Invoke(this, waybill);
            // Typed input passes this as sender, so only scanned input is written back to the
            // field. Post queues that write on the view's UI thread.
            if(sender is IScanhead)
            {
                Post(() =>
                {
                    _waybillEntryField.Text = waybill;
                });
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            if (_scanhead != null)
            {
                _scanhead.BarcodeScanned += ServiceWaybill;
            }

            _scanhead?.EnableScanhead(_context);
        }

        protected override void OnDetachedFromWindow()
        {
            if (_scanhead != null)
            {
                _scanhead.BarcodeScanned -= ServiceWaybill;
            }

            _scanhead?.DisableScanhead();
            base.OnDetachedFromWindow();
        }
    }
}
