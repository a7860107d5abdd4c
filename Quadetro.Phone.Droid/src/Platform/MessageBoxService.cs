/*
 * Shows Android AlertDialogs for shared view models and turns their button and cancel callbacks
 * into awaitable results. Each public method resolves the current top activity through MvvmCross
 * and gates on isValidState. It then builds the dialog and completes a TaskCompletionSource from
 * the click or CancelEvent handlers. When the state check fails, most methods complete at once
 * with a default answer. The single-choice pickers share the _selectedIndex field, which the
 * Handler method updates on every tap. The time-slot flow chains ShowTimeSlots into
 * ShowShiftDeliveryMessage and then ShowSuccessShiftDeliveryMessage, and the error methods also
 * log exception details to Firebase Analytics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AndroidX.RecyclerView.Widget;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Firebase.Analytics;
using MvvmCross;
using Android.Preferences;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Icu.Util;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;


namespace Quadetro.Phone.Droid.Platform
{
    /// <summary>
    /// Apart from _selectedIndex the class keeps no state of its own, and each dialog is built
    /// against whichever activity is on top at the moment of the call.
    /// </summary>
    public class MessageBoxService : IMessageBoxService
    {
        /// <summary>
        /// Shared selection for every single-choice picker in this instance. Handler writes it, and
        /// ShowCancelReasonsQuestion and the two time-slot pickers reset it to 0. The other pickers
        /// open on, and may return, whatever index was last chosen.
        /// </summary>
        public int _selectedIndex = 0;
        /// <summary>
        /// Returns the same four photo types on each call, with ids 1 to 4 in list order, so list
        /// position i corresponds to id i + 1. It awaits nothing and so completes synchronously.
        /// ShowPhotoTypeQuestion uses it to replace the caller's array for certain session
        /// entities.
        /// </summary>
        private async Task<PhotoType[]> addStaticPhotoType()
        {
            var data = new PhotoType[4];
            data[0] = new PhotoType(1, "Personal ID", "SH394");
            data[1] = new PhotoType(2, "Shipment Photo", "SH361");
            data[2] = new PhotoType(3, "Others", "SH363");
            data[3] = new PhotoType(4, "Consent Form", "SH626");
            return data;

        }

        /// <summary>
        /// Fire-and-forget. ShowDialog returns as soon as the dialog is requested, or does nothing
        /// when isValidState fails. The exception is logged in either case, because logging does
        /// not depend on the dialog.
        /// </summary>
        public void ShowError(string title, string errorMessage, Exception exception = null)
        {
            ShowDialog(title, errorMessage);
            if (exception != null)
            {
                var parameters = new Bundle();
                // Event parameters are strings. A missing inner exception gives a null value
                // through the null-conditional, and StackTrace is null for an exception that was
                // never thrown.
                parameters.PutString("Message", exception.Message);
                parameters.PutString("InnerException", exception.InnerException?.ToString());
                parameters.PutString("Stacktrace", exception.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
                firebaseAnalytics.LogEvent("ShowError", parameters);
            }
        }

        /// <summary>
        /// Logging happens before the state check, so errors are recorded even while the app is in
        /// the background. The task completes through the button, or back or an outside tap, and
        /// at once when no dialog can be shown.
        /// </summary>
        public Task ShowErrorAsync(string title, string errorMessage, string btnText = null, Exception exception = null)
        {
            // Completion goes through TrySetResult everywhere. When a button and a later cancel
            // both report, the first result wins and the second call is ignored instead of
            // throwing.
            var tsc = new TaskCompletionSource<bool>();
            Activity activity;

            if (exception != null)
            {
                var parameters = new Bundle();
                parameters.PutString("Message", exception.Message);
                parameters.PutString("InnerException", exception.InnerException?.ToString());
                parameters.PutString("Stacktrace", exception.StackTrace);

                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
                firebaseAnalytics.LogEvent("ShowErrorAsync", parameters);
            }

            // The resolved activity may be null or already finishing. isValidState covers those
            // cases before anything on the activity is used.
            activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetMessage(errorMessage);
                    builder.SetTitle(title);

                    // A null btnText falls back to the localized OK label.
                    builder.SetPositiveButton(btnText ?? activity.GetString(Resource.String.ok), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(false);
                    });

                    var alert = builder.Show();
                    // The handler is attached after Show, on the returned dialog, and covers back
                    // and outside taps. Dismiss from the button does not raise CancelEvent.
                    alert.CancelEvent += (sender, args) => tsc.TrySetResult(false);
                }
                catch { }

            }
            else
            {
                // With no usable activity the task is already complete when returned, so awaiting
                // callers continue without any dialog.
                tsc.TrySetResult(false);
            }

            return tsc.Task;
        }

        /// <summary>
        /// OK completes with false and Cancel with true; back or an outside tap answers as Cancel.
        /// When no dialog can be shown the result is false.
        /// </summary>
        public Task<bool> ShowOkCancelAsync(string title, string errorMessage)
        {
            var tsc = new TaskCompletionSource<bool>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetMessage(errorMessage);
                    builder.SetTitle(title);

                    builder.SetPositiveButton(activity.GetString(Resource.String.ok), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(false);
                    });

                    // Cancel, unlike Dismiss, also raises CancelEvent, whose handler sets the same
                    // true result. The second TrySetResult is then a no-op.
                    builder.SetNegativeButton(activity.GetString(Resource.String.cancel), (sender, args) =>
                    {
                        ((Dialog)sender).Cancel();
                        tsc.TrySetResult(true);
                    });

                    var alert = builder.Show();
                    alert.CancelEvent += (sender, args) => tsc.TrySetResult(true);
                }
                catch { }

            }
            else
            {
                tsc.TrySetResult(false);
            }

            return tsc.Task;
        }

        /// <summary>
        /// Yes gives false and No gives true, the same inverted sense as ShowOkCancelAsync. The
        /// dialog is made non-cancelable and no CancelEvent handler is attached, so only the two
        /// buttons complete the task. An invalid state answers false, the same as Yes.
        /// </summary>
        public Task<bool> ShowYesNoAsync(string title, string errorMessage)
        {
            var tsc = new TaskCompletionSource<bool>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetMessage(errorMessage);
                    builder.SetTitle(title);

                    builder.SetPositiveButton(activity.GetString(Resource.String.yes), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(false);
                    });

                    builder.SetNegativeButton(activity.GetString(Resource.String.No), (sender, args) =>
                    {
                        ((Dialog)sender).Cancel();
                        tsc.TrySetResult(true);
                    });
                    builder.SetCancelable(false);

                    builder.Show();
                }
                catch { }
            }
            else
            {
                tsc.TrySetResult(false);
            }

            return tsc.Task;
        }



        /// <summary>
        /// Thin fire-and-forget wrapper; nothing reports when, or whether, the dialog was closed.
        /// </summary>
        public void ShowMessage(string title, string message)
        {
            ShowDialog(title, message);
        }

        /// <summary>
        /// The dialog closes itself after delayMillis unless the user has already closed it with
        /// OK.
        /// </summary>
        public void ShowAutoDismissMessage(string title, string message, int delayMillis)
        {
            ShowAutoDismissDialog(title, message, delayMillis);
        }

        /// <summary>
        /// Button1 sits on the negative side and yields Ok, and button2 on the positive side yields
        /// Cancel, as do back and an outside tap. Both labels are lower-cased, so null labels throw
        /// into the empty catch.
        /// </summary>
        public async Task<MessageBoxButtons> ShowQuestion(string title, string message, string button1, string button2)
        {
            var tsc = new TaskCompletionSource<MessageBoxButtons>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    // With no message, the title text is shown as the message body and no title
                    // bar is set.
                    if (string.IsNullOrEmpty(message))
                    {
                        builder.SetMessage(title);
                    }
                    else
                    {
                        builder.SetMessage(message);
                        builder.SetTitle(title);
                    }

                    builder.SetNegativeButton(button1.ToLower(), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Ok);
                    });

                    builder.SetPositiveButton(button2.ToLower(), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Cancel);
                    });


                    var alert = builder.Show();
                    // Applied after Show on the live dialog. Back also cancels, because the
                    // builder leaves the dialog cancelable by default.
                    alert.SetCanceledOnTouchOutside(true);
                    alert.CancelEvent += (sender, args) => tsc.TrySetResult(MessageBoxButtons.Cancel);
                }
                catch { }

            }
            else
            {
                // An invalid state answers Cancel, the same as back or an outside tap.
                tsc.TrySetResult(MessageBoxButtons.Cancel);
            }
            return await tsc.Task;

        }

        /// <summary>
        /// Gives the same answers as the four-argument ShowQuestion: button1 gives Ok, button2
        /// gives Cancel, and back or an outside tap gives Cancel. Only the title differs, replaced
        /// by a centered bold TextView when a message is present.
        /// </summary>
        public async Task<MessageBoxButtons> ShowQuestionWithCustomTitle(string title, string message, string button1, string button2)
        {
            var tsc = new TaskCompletionSource<MessageBoxButtons>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    if (string.IsNullOrEmpty(message))
                    {
                        builder.SetMessage(title);
                    }
                    else
                    {
                        builder.SetMessage(message);

                        var customTitle = new TextView(activity);
                        customTitle.Text = title;
                        // TextSize here is in scaled pixels, and the padding of 30 on each side is
                        // in pixels.
                        customTitle.TextSize = 18;
                        customTitle.SetTextColor(Color.Black);
                        customTitle.TextAlignment = TextAlignment.Center;
                        customTitle.Typeface = Typeface.DefaultBold;
                        customTitle.SetPadding(30, 30, 30, 30);
                        builder.SetCustomTitle(customTitle);
                    }

                    builder.SetNegativeButton(button1.ToLower(), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Ok);
                    });

                    builder.SetPositiveButton(button2.ToLower(), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Cancel);

                    });

                    var alert = builder.Show();
                    alert.SetCanceledOnTouchOutside(true);
                    alert.CancelEvent += (sender, args) => tsc.TrySetResult(MessageBoxButtons.Cancel);
                }
                catch { }

            }
            else
            {
                tsc.TrySetResult(MessageBoxButtons.Cancel);
            }
            return await tsc.Task;

        }

        /// <summary>
        /// Buttons come from TwoButtonsDialogLayout: button1 gives Ok, button2 gives Cancel, and
        /// neutralButton gives Neutral. Only when isCancellable is true do back and an outside tap
        /// close it, giving None.
        /// </summary>
        public async Task<MessageBoxButtons> ShowQuestion(string title, string message, string button1, string button2, string neutralButton, bool isCancellable = false)
        {
            AlertDialog dialog;
            var tsc = new TaskCompletionSource<MessageBoxButtons>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                // The builder and the inflated view are created outside the try, so failures there
                // reach the caller instead of being swallowed.
                var builder = new AlertDialog.Builder(activity);
                if (string.IsNullOrEmpty(message))
                {
                    builder.SetMessage(title);
                }
                else
                {
                    builder.SetMessage(message);
                    builder.SetTitle(title);
                }
                // Inflated with no parent. The buttons come from this layout rather than the
                // AlertDialog's own button bar, so each click handler must dismiss the dialog
                // itself.
                View myView = activity.LayoutInflater.Inflate(Resource.Layout.TwoButtonsDialogLayout, null);
                builder.SetView(myView);
                try
                {
                    dialog = builder.Create();
                    // Order matters here. SetCanceledOnTouchOutside(true) also makes the dialog
                    // cancelable, so SetCancelable(isCancellable) must come after it for a false
                    // value to stick and block back and outside taps.
                    dialog.SetCanceledOnTouchOutside(true);
                    dialog.SetCancelable(isCancellable);
                    // Raised only by back or an outside tap on a cancelable dialog. The button
                    // handlers call Dismiss, which does not raise it, so None is reported only for
                    // those gestures.
                    dialog.CancelEvent += (s, e) => tsc.TrySetResult(MessageBoxButtons.None);
                    var yesBtn = myView.FindViewById<Button>(Resource.Id.popupDefaultButton1Id);
                    var noBtn = myView.FindViewById<Button>(Resource.Id.popupDefaultButton2Id);
                    var cancelBtn = myView.FindViewById<Button>(Resource.Id.popupDefaultButton3Id);
                    yesBtn.Text = button1;
                    noBtn.Text = button2;
                    cancelBtn.Text = neutralButton;

                    yesBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Ok);
                    };

                    noBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Cancel);
                    };

                    cancelBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Neutral);
                    };

                    dialog.Show();
                }
                catch { }
            }
            else
            {
                // An invalid state answers Cancel, not the None used for a cancelled dialog.
                tsc.TrySetResult(MessageBoxButtons.Cancel);
            }
            return await tsc.Task;

        }

        /// <summary>
        /// Mapping on the four-button layout: button1 gives Ok, button2 gives Cancel, button3 gives
        /// Neutral, and neutralButton gives CustomButton1. Only when isCancellable is true do back
        /// and an outside tap close it, giving None.
        /// </summary>
        public async Task<MessageBoxButtons> ShowQuestion(string title, string message, string button1, string button2, string button3, string neutralButton, bool isCancellable = false)
        {
            AlertDialog dialog;
            var tsc = new TaskCompletionSource<MessageBoxButtons>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                var builder = new AlertDialog.Builder(activity);
                if (string.IsNullOrEmpty(message))
                {
                    builder.SetMessage(title);
                }
                else
                {
                    builder.SetMessage(message);
                    builder.SetTitle(title);
                }
                // This layout supplies four buttons, looked up as popupDefaultButton1Id through
                // popupDefaultButton4Id in the same order as the arguments.
                View myView = activity.LayoutInflater.Inflate(Resource.Layout.ThreeButtonsDialogLayout, null);
                builder.SetView(myView);
                try
                {

                    // As in the three-button overload, the cancel settings follow
                    // SetCanceledOnTouchOutside so that a false isCancellable is not undone.
                    dialog = builder.Create();
                    dialog.SetCanceledOnTouchOutside(true);
                    dialog.SetCancelable(isCancellable);
                    dialog.CancelEvent += (s, e) => tsc.TrySetResult(MessageBoxButtons.None);
                    var yesBtn = myView.FindViewById<Button>(Resource.Id.popupDefaultButton1Id);
                    var noBtn = myView.FindViewById<Button>(Resource.Id.popupDefaultButton2Id);
                    var customBtn = myView.FindViewById<Button>(Resource.Id.popupDefaultButton3Id);
                    var cancelBtn = myView.FindViewById<Button>(Resource.Id.popupDefaultButton4Id);
                    yesBtn.Text = button1;
                    noBtn.Text = button2;
                    customBtn.Text = button3;
                    cancelBtn.Text = neutralButton;

                    yesBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Ok);
                    };

                    noBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Cancel);
                    };

                    customBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Neutral);
                    };

                    cancelBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.CustomButton1);
                    };


                    dialog.Show();
                }
                catch { }
            }
            else
            {
                // An invalid state answers Cancel, not None.
                tsc.TrySetResult(MessageBoxButtons.Cancel);
            }
            return await tsc.Task;
        }

        /// <summary>
        /// Shows an OK-only dialog and returns at once. When isValidState fails, nothing is shown
        /// and nothing is reported.
        /// </summary>
        public void ShowDialog(string title, string message)
        {
            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetMessage(message);
                    builder.SetTitle(title);

                    builder.SetPositiveButton(activity.GetString(Resource.String.ok), (sender, args) => { ((Dialog)sender).Dismiss(); });

                    builder.Show();
                }
                catch { }

            }
        }

        /// <summary>
        /// Every path ends in Ok: the button, back or an outside tap, and a state where no dialog
        /// can be shown. Awaiting it only waits for the dialog to close, or not at all when none is
        /// shown.
        /// </summary>
        public async Task<MessageBoxButtons> ShowOneButtonDialog(string title, string message, string buttonText)
        {
            var tsc = new TaskCompletionSource<MessageBoxButtons>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetMessage(message);
                    builder.SetTitle(title);

                    builder.SetPositiveButton(buttonText, (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(MessageBoxButtons.Ok);
                    });

                    var alert = builder.Show();
                    alert.CancelEvent += (sender, args) => tsc.TrySetResult(MessageBoxButtons.Ok);
                }
                catch
                {
                }
            }
            else
            {
                tsc.TrySetResult(MessageBoxButtons.Ok);
            }

            return await tsc.Task;
        }

        /// <summary>
        /// The title and message are built from the activity's strings before isValidState runs.
        /// The dialog is shown only if the check passes, and nothing is returned or awaited.
        /// </summary>
        public void ShowPaymentPropertiesDialog(string PaymentProperties)
        {
            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;

            SpannableStringBuilder messageSpan = new SpannableStringBuilder();
            SpannableStringBuilder title = new SpannableStringBuilder();
            SpannableStringBuilder propertiesSpan = new SpannableStringBuilder();

            // This check is case-sensitive. Any input containing "Skel" takes the fixed-text
            // branch below. Everything else is echoed in red as the title, followed by a localized
            // suffix.
            if (!PaymentProperties.Contains("Skel"))
            {
                var seclectedMsg = PaymentProperties + " " + activity.GetString(Resource.String.Shipper_pay_payment_properties);
                title.Append(seclectedMsg);
                title.SetSpan(new ForegroundColorSpan(Color.Red), 0, seclectedMsg.Length, 0);
                // Unlike the check above, this one ignores case. When "insr" appears, only the
                // text before the first comma is kept for the message, while the title already
                // holds the full input. For "X,insr" the title starts with "X,insr" and the
                // message uses "X".
                if (PaymentProperties.Contains("insr", StringComparison.OrdinalIgnoreCase))
                {
                    string[] strArr = PaymentProperties.Split(",");
                    PaymentProperties = strArr[0];
                }
                messageSpan.Append(activity.GetString(Resource.String.Shipper_pay_payment_properties_first));
                // The same red span builder is appended twice. The message reads first string,
                // value, second string, value, third string, with both copies of the value in red,
                // because appending spanned text carries its spans along.
                propertiesSpan.Append(PaymentProperties);
                propertiesSpan.SetSpan(new ForegroundColorSpan(Color.Red), 0, PaymentProperties.Length, 0);
                messageSpan.Append(propertiesSpan);
                messageSpan.Append(activity.GetString(Resource.String.Shipper_pay_payment_properties_second));
                propertiesSpan.SetSpan(new ForegroundColorSpan(Color.Red), 0, PaymentProperties.Length, 0);
                messageSpan.Append(propertiesSpan);
                messageSpan.Append(activity.GetString(Resource.String.Shipper_pay_payment_properties_third));
            }
            else
            {
                // Uses a fixed title in red at nine tenths of the normal size, with a fixed
                // message. The input itself is not shown.
                var skelMsg = activity.GetString(Resource.String.Driver_qc_ecr_title);
                title.Append(skelMsg);
                title.SetSpan(new ForegroundColorSpan(Color.Red), 0, skelMsg.Length, 0);
                title.SetSpan(new RelativeSizeSpan(.9f), 0, skelMsg.Length, 0);
                messageSpan.Append(activity.GetString(Resource.String.Shipper_pay_skel_payment_properties));
            }
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetMessage(messageSpan);
                    builder.SetTitle(title);

                    builder.SetPositiveButton(activity.GetString(Resource.String.ok), (sender, args) => { ((Dialog)sender).Dismiss(); });

                    builder.Show();
                }
                catch { }

            }

        }

        /// <summary>
        /// new Handler() binds to the calling thread's Looper, so this must run on a thread that
        /// has one, normally the UI thread. The delayed callback checks IsShowing, so a dialog
        /// already closed with OK is left alone.
        /// </summary>
        private void ShowAutoDismissDialog(string title, string message, int delayMillis)
        {
            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetMessage(message);
                    builder.SetTitle(title);

                    builder.SetPositiveButton(activity.GetString(Resource.String.ok), (sender, args) => { ((Dialog)sender).Dismiss(); });
                    AlertDialog alertDialog = builder.Create();
                    alertDialog.Show();
                    new Handler().PostDelayed(() =>
                    {
                        if (alertDialog.IsShowing)
                        {
                            alertDialog.Dismiss();
                        }
                    }, delayMillis);
                }
                catch { }
            }

        }

        /// <summary>
        /// button3 lands in the neutralButton slot of the three-button ShowQuestion. The answers
        /// are Ok, Cancel and Neutral for button1 to button3, and None when a cancellable dialog is
        /// closed by back or an outside tap.
        /// </summary>
        public async Task<MessageBoxButtons> ShowActions(string title, string message, string button1, string button2, string button3, bool isCancellable = false)
        {
            return await ShowQuestion(title, message, button1, button2, button3, isCancellable);
        }

        /// <summary>
        /// Each attributesMap key is a segment length, not an offset. Colour entries and bool
        /// entries are walked in two separate passes, each laying its own segments end to end from
        /// index 0, and values of any other type are skipped. For entries (5, red), (3, true), (4,
        /// blue), red covers 0 to 5, blue covers 5 to 9, and bold covers 0 to 3.
        /// </summary>
        public Task ShowStylingMessageAsync(string title, string message, List<KeyValuePair<int, object>> attributesMap, string btnText = null, bool isCancellable = false)
        {
            SpannableString str = new SpannableString(message);
            var start = 0;
            var end = 0;
            for (int i = 0; i < attributesMap.Count; i++)
            {
                if (attributesMap[i].Value is QuadetroColor)
                {
                    var quadetroColor = attributesMap[i].Value as QuadetroColor;
                    var color = new Color(quadetroColor.R, quadetroColor.G, quadetroColor.B, quadetroColor.A);
                    // Here start is the running end of the segment and end is the previous one, so
                    // the span runs from end to start. SetSpan throws when the running total
                    // passes the message length. Because these loops run before the try, that
                    // exception reaches the caller directly.
                    start = start + attributesMap[i].Key;
                    str.SetSpan(new ForegroundColorSpan(color), end, start, SpanTypes.ExclusiveExclusive);
                    end = start;
                }
            }
            start = 0;
            end = 0;
            for (int i = 0; i < attributesMap.Count; i++)
            {
                if (attributesMap[i].Value is bool)
                {
                    var isBoldText = (bool)attributesMap[i].Value;
                    start = start + attributesMap[i].Key;
                    // A false value adds a Normal style span, which leaves that segment at the
                    // default weight while still consuming its length.
                    str.SetSpan(new StyleSpan(isBoldText ? Android.Graphics.TypefaceStyle.Bold : Android.Graphics.TypefaceStyle.Normal), end, start, SpanTypes.ExclusiveExclusive);
                    end = start;
                }
            }
            // From here the flow matches ShowErrorAsync. OK completes the task, and so do back and
            // an outside tap when cancellable. An invalid state completes it at once.
            var tsc = new TaskCompletionSource<bool>();

            Activity activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    // Back and outside taps are ignored unless isCancellable is true, and then
                    // complete the task as the OK button does.
                    if (!isCancellable)
                    {
                        builder.SetCancelable(false);
                    }


                    builder.SetMessage(str);
                    builder.SetTitle(title);

                    builder.SetPositiveButton(btnText ?? activity.GetString(Resource.String.ok), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(false);
                    });

                    var alert = builder.Show();
                    alert.CancelEvent += (sender, args) => tsc.TrySetResult(false);
                }
                catch
                {
                }
            }
            else
            {
                tsc.TrySetResult(false);
            }

            return tsc.Task;
        }


        /// <summary>
        /// The list opens on the current shared _selectedIndex without resetting it. The result
        /// carries that index only when button2 is pressed, and button1 reports isOk false. The
        /// dialog is not cancelable, so one of the two buttons must be pressed.
        /// </summary>
        public async Task<DialogResult> ShowPhotoTypeQuestion(string title, string message, PhotoType[] data, string button1, string button2)
        {
            var tsc = new TaskCompletionSource<DialogResult>();
            DialogResult result = new DialogResult();

            var activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                // The session entity is read only after the state check. For "DXB" or "AUH" the
                // caller's array is replaced by the four fixed types.
                var entity = Mvx.IoCProvider.Resolve<ISettingsProvider>().GetString("UserSession_Entity");
                if ("DXB".Equals(entity) || "AUH".Equals(entity))
                {
                    data = await addStaticPhotoType();
                }

                // Labels come from each PhotoType.Value in array order. The returned selectedIndex
                // therefore indexes the array the labels came from, which may be the replacement
                // array rather than the caller's.
                string[] strArr = new string[data.Length];
                var i = 0;
                foreach (PhotoType photoType in data)
                {
                    strArr[i] = photoType.Value;
                    i++;
                }

                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetTitle(title);
                    builder.SetCancelable(false);
                    builder.SetNeutralButton(button1, (sender, args) =>
                    {
                        result.isOk = false;
                        tsc.TrySetResult(result);
                    });

                    builder.SetNegativeButton(button2, (sender, args) =>
                    {
                        result.isOk = true;
                        result.selectedIndex = _selectedIndex;
                        tsc.TrySetResult(result);
                    });

                    // Every radio tap goes to Handler, which stores the position in
                    // _selectedIndex; the confirm button reads it at click time.
                    builder.SetSingleChoiceItems(new ArrayAdapter<string>(activity, Resource.Layout.RatioButtonLayout, Resource.Id.radio, strArr), _selectedIndex, Handler);

                    builder.Show();
                }
                catch
                {
                }
            }
            else
            {
                result.isOk = false;
                tsc.TrySetResult(result);
            }

            return await tsc.Task;
        }

        /// <summary>
        /// Resets the shared index first, so the first reason is preselected and is what button2
        /// returns if the user taps nothing. Otherwise it works like ShowPhotoTypeQuestion, with
        /// labels taken from each reason's ToString.
        /// </summary>
        public async Task<DialogResult> ShowCancelReasonsQuestion(string title, string message, CancellationReason[] data, string button1, string button2)
        {
            var tsc = new TaskCompletionSource<DialogResult>();
            DialogResult result = new DialogResult();
            _selectedIndex = 0;
            var activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                string[] strArr = new string[data.Length];
                var i = 0;
                foreach (CancellationReason r in data)
                {
                    strArr[i] = r.ToString();
                    i++;
                }

                try
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetTitle(title);
                    builder.SetCancelable(false);
                    builder.SetNeutralButton(button1, (sender, args) =>
                    {
                        result.isOk = false;
                        tsc.TrySetResult(result);
                    });

                    builder.SetNegativeButton(button2, (sender, args) =>
                    {
                        result.isOk = true;
                        result.selectedIndex = _selectedIndex;
                        tsc.TrySetResult(result);
                    });

                    builder.SetSingleChoiceItems(new ArrayAdapter<string>(activity, Resource.Layout.RatioButtonLayout, Resource.Id.radio, strArr), _selectedIndex, Handler);

                    builder.Show();

                }
                catch
                {
                }

            }
            else
            {
                result.isOk = false;
                tsc.TrySetResult(result);
            }

            return await tsc.Task;

        }
        /// <summary>
        /// Single tap callback shared by every single-choice list in the class. Which is the tapped
        /// row's position in the list being shown, stored for the confirm handlers to read.
        /// </summary>
        void Handler(object sender, DialogClickEventArgs args)
        {
            _selectedIndex = args.Which;
        }

        /// <summary>
        /// Opens on the current shared _selectedIndex. No reset happens here. Back or an outside
        /// tap completes with isOk false, as button1 does, and so does a state where no dialog can
        /// be shown.
        /// </summary>
        public async Task<DialogResult> ShowGeneralQuestion(string title, string message, List<string> options, string button1, string button2)
        {
            var activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            DialogResult result = new DialogResult();
            var tsc = new TaskCompletionSource<DialogResult>();
            try
            {
                if (isValidState(activity))
                {
                    var builder = new AlertDialog.Builder(activity);

                    builder.SetTitle(title);

                    // Unlike the photo and reason pickers, the options list feeds the adapter
                    // directly, and the dialog stays cancelable.
                    builder.SetSingleChoiceItems(new ArrayAdapter<string>(activity, Resource.Layout.RatioButtonLayout, Resource.Id.radio, options), _selectedIndex, Handler);

                    builder.SetNeutralButton(button1, (sender, args) =>
                    {
                        result.isOk = false;
                        tsc.TrySetResult(result);
                    });

                    builder.SetNegativeButton(button2, (sender, args) =>
                    {
                        result.isOk = true;
                        result.selectedIndex = _selectedIndex;
                        tsc.TrySetResult(result);
                    });

                    var dialog = builder.Create();
                    dialog.Show();
                    // Cancel completes with the same result object, whose fields have not been
                    // set, since neither button handler ran.
                    dialog.CancelEvent += (sender, args) => tsc.TrySetResult(result);
                }
                else
                {
                    tsc.TrySetResult(result);
                }
            }
            catch
            {

            }



            return await tsc.Task;
        }

        public async Task<MessageBoxButtons> ShowActions(string title, string message, string button1, string button2, string button3, string button4, bool isCancellable = false)
        {
            return await ShowQuestion(title, message, button1, button2, button3, button4, isCancellable);
        }

        /// <summary>
        /// Informational dialog for one time slot. OK completes with true and an invalid state
        /// completes with false. It is not cancelable, so OK is the only way to close it.
        /// </summary>
        public Task<bool> Show1HourWarning(Timeline timeline)
        {
            var tsc = new TaskCompletionSource<bool>();

            Activity activity = Mvx.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);
                    View myView = activity.LayoutInflater.Inflate(Resource.Layout.ShipmentNoShiftableDlgLayout, null);
                    TextView waybillText = myView.FindViewById<TextView>(Resource.Id.shipmentText);
                    var timeslotText = myView.FindViewById<TextView>(Resource.Id.timeSlotText);
                    // Both texts start with timeline.Name. The first adds a localized message. The
                    // second adds a new line and the shipment count in parentheses: a count of 3
                    // gives the name, a new line, then "(3 " plus the localized word and " )".
                    waybillText.Text = timeline.Name + activity.GetString(Resource.String.shipment_no_shiftable_message);
                    timeslotText.Text = timeline.Name + "\n(" + timeline.NoShipments.ToString() + " " + activity.GetString(Resource.String.Shipments) + " )";
                    builder.SetView(myView);
                    builder.SetCancelable(false);
                    builder.SetPositiveButton(activity.GetString(Resource.String.ok), (sender, args) =>
                    {
                        ((Dialog)sender).Dismiss();
                        tsc.TrySetResult(true);
                    });
                    // Only Create and Show are posted to the UI thread; the inflation and builder
                    // setup above run on the calling thread.
                    activity.RunOnUiThread(() =>
                    {

                        AlertDialog alert = builder.Create();
                        alert.Show();
                    });

                }
                catch
                {

                }
            }
            else
            {
                tsc.TrySetResult(false);
            }

            return tsc.Task;
        }

        /// <summary>
        /// Offers every slot in timeSlots, without the filtering that ShowTimeSlots applies. It
        /// completes with the chosen Timeline, or with null on Cancel or when no dialog can be
        /// shown. isTimout selects the message strings and removes the Cancel button, which, with
        /// SetCancelable(false), leaves the confirm button as the only way out.
        /// </summary>
        public Task<Timeline> Show15MinuteWarning(List<Timeline> timeSlots, Timeline timeline, bool isTimout)
        {
            var tsc = new TaskCompletionSource<Timeline>();
            // Reset so this picker always opens on the first slot.
            _selectedIndex = 0;

            try
            {
                var topActivity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
                if (isValidState(topActivity))
                {
                    string firstTitle = "";
                    string SecondTitle = "";
                    var builder = new AlertDialog.Builder(topActivity);
                    AlertDialog dialog = null;

                    builder.SetCancelable(false);

                    if (isTimout)
                    {
                        // The localized strings are formatted with timeline.NoShipments and
                        // prefixed with the slot name.
                        firstTitle = timeline.Name + topActivity.GetString(Resource.String.shipment_no_shifted_message, timeline.NoShipments);
                    }
                    else
                    {
                        firstTitle = timeline.Name + topActivity.GetString(Resource.String.shipment_shifted_message, timeline.NoShipments);
                    }

                    if (isTimout)
                    {
                        SecondTitle = topActivity.GetString(Resource.String.shipment_no_shifted_message2);
                        
                    }
                    else
                    {
                        SecondTitle = topActivity.GetString(Resource.String.shipment_shifted_message2);
                        
                    }

                    builder.SetCustomTitle(getCustomTextView(topActivity, firstTitle, SecondTitle));
                    List<Timeline> filteredTimeSlots = new List<Timeline>();
                    var radioOptions = new List<String>();
                    foreach (Timeline tmSlot in timeSlots)
                    {
                        // Each label is the slot name, a new line, then the shipment count and
                        // localized word in parentheses. Label order matches timeSlots, which is
                        // the list the confirm handler indexes.
                        radioOptions.Add(tmSlot.Name + "\n (" + tmSlot.NoShipments.ToString() + topActivity.GetString(Resource.String.Shipments) + ")");
                        filteredTimeSlots.Add(tmSlot);
                    }

                    builder.SetSingleChoiceItems(new ArrayAdapter<string>(topActivity, Resource.Layout.RatioButtonLayout, Resource.Id.radio, radioOptions), _selectedIndex, Handler);

                    builder.SetPositiveButton(topActivity.GetString(Resource.String.shipment_shifted_confirm_button), async (sender, args) =>
                    {
                        // Reads the shared _selectedIndex at click time, so the first slot applies
                        // if none was tapped here.
                        tsc.TrySetResult(timeSlots[_selectedIndex]);
                    });

                     if (!isTimout)
                     {
                        builder.SetNegativeButton(topActivity.GetString(Resource.String.cancel), (sender, args) =>
                        {
                            tsc.TrySetResult(null);
                        });
                    }

                    // Create and Show run on the UI thread and are skipped when the activity is
                    // already finishing by then.
                    topActivity.RunOnUiThread(() => {
                        if (!topActivity.IsFinishing)
                        {
                            dialog = builder.Create();
                            dialog.Show();
                        }
                    });
                }
                else
                {
                    tsc.TrySetResult(null);
                }
            }
            catch
            {

            }



            return tsc.Task;
        }
        /// <summary>
        /// Nothing here is awaited, so the returned task finishes once the dialog has been
        /// requested, not when OK is pressed. AlertDialog buttons close the dialog on their own.
        /// </summary>
        public async Task ShowSuccessShiftDeliveryMessage(string waybills, string timeline)
        {
            var activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                var tsc = new TaskCompletionSource<DialogResult>();
                var result = new DialogResult();

                try
                {
                    var builder = new AlertDialog.Builder(activity);
                    builder.SetCancelable(false);

                    // Both strings are localized formats, filled with the waybill list and the
                    // slot name.
                    string firstTitle = activity.GetString(Resource.String.shift_send_email_message_first, waybills);

                    string SecqondTitle = activity.GetString(Resource.String.shift_send_email_message_second, timeline);

                    // The two strings form a two-part custom title; no message body or view is
                    // set.
                    builder.SetCustomTitle(getCustomTextView(activity, firstTitle, SecqondTitle));
                    builder.SetNegativeButton(activity.GetString(Resource.String.ok), (sender, args) =>
                    {
                        tsc.TrySetResult(result);
                    });

                    builder.Show();
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// The waybill list must be non-empty. Both the comma trim below and waybills[0] depend on
        /// it. The task completes with isOk false on Cancel, on a full slot and on the follow-up
        /// message dialog's other button, and with isOk true only when that dialog is confirmed.
        /// </summary>
        public async Task<DialogResult> ShowTimeSlots(List<Timeline> timeSlots, List<WaybillWithTimeSlot> waybills, bool isConfirmed)
        {
            var topActivity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            var tsc = new TaskCompletionSource<DialogResult>();
            var result = new DialogResult();
            // Reset so this picker always opens on the first slot it offers.
            _selectedIndex = 0;
            try
            {
                if (isValidState(topActivity))
                {
                    string str = "";
                    var strIndex = 0;
                    // Builds a comma-separated preview of at most twelve waybills. After the
                    // twelfth one strIndex is 11, so "...." is appended and the loop stops. With
                    // three waybills A, B, C the result is "A,B,C," before the trim below.
                    foreach (WaybillWithTimeSlot waybill in waybills)
                    {
                        str = str + waybill.Waybill + ",";
                        if (strIndex > 10)
                        {
                            str = str + "....";
                            break;
                        }
                        strIndex++;

                    }

                    // Removes the last character, which is either the trailing comma or one dot of
                    // the "....". "A,B,C," becomes "A,B,C", and a longer list ends with the
                    // twelfth waybill, a comma and three dots.
                    str = str.Remove(str.Length - 1);

                    // True when every waybill has the first waybill's TimeSlotId or 0; the first
                    // non-zero differing id sets false and stops the loop. Ids 5, 0, 5 give true,
                    // 5, 7 give false, and a first id of 0 followed by 7 gives false.
                    bool isSameTimeSlot = false;
                    foreach (WaybillWithTimeSlot waybill in waybills)
                    {
                        if (waybill.TimeSlotId != waybills[0].TimeSlotId && waybill.TimeSlotId != 0)
                        {
                            isSameTimeSlot = false;
                            break;
                        }
                        else
                        {
                            isSameTimeSlot = true;
                        }
                    }

                    var builder = new AlertDialog.Builder(topActivity);

                    builder.SetCancelable(false);

                    string firstTitle = topActivity.GetString(Resource.String.shift_message) + "\n(" + str + ")";

                    string SecondTitle = topActivity.GetString(Resource.String.shift_check_message);

                    builder.SetCustomTitle(getCustomTextView(topActivity, firstTitle, SecondTitle));
                    List<Timeline> filteredTimeSlots = new List<Timeline>();
                    var radioOptions = new List<String>();
                    // When all waybills share a slot, that slot is left out by Id, and slots that
                    // ended earlier today are also left out. Only the kept slots are listed, in
                    // timeSlots order, and filteredTimeSlots stays aligned with the labels.
                    foreach (Timeline tmSlot in timeSlots)
                    {
                        if (!isSameTimeSlot || tmSlot.Id != waybills[0].TimeSlotId)
                        {
                            // ToTime is read as a time today. With the clock at 14:20, a slot
                            // ending at "14:00" gives minus twenty minutes and is skipped, while
                            // one ending at "15:00" is kept.
                            if ((GetTimeSlotDateTime(tmSlot.ToTime) - DateTime.Now) < TimeSpan.FromMinutes(0))
                            {
                                continue;
                            }
                            radioOptions.Add(tmSlot.Name + "\n (" + tmSlot.NoShipments.ToString() + topActivity.GetString(Resource.String.Shipments) + ")");
                            filteredTimeSlots.Add(tmSlot);
                        }
                    }

                    // With nothing left to offer, the method returns the untouched result without
                    // showing a dialog.
                    if (radioOptions.Count <= 0)
                    {
                        return result;
                    }
                    // The preselected row is the first kept slot, since _selectedIndex was reset
                    // above. Taps index filteredTimeSlots, not timeSlots.
                    builder.SetSingleChoiceItems(new ArrayAdapter<string>(topActivity, Resource.Layout.RatioButtonLayout, Resource.Id.radio, radioOptions), _selectedIndex, Handler);
                    var okButtonText = topActivity.GetString(Resource.String.ok);

                    // isConfirmed only changes the positive button's label.
                    if (isConfirmed)
                    {
                        okButtonText = topActivity.GetString(Resource.String.confirm);

                    }

                    builder.SetPositiveButton(okButtonText, async (sender, args) =>
                    {
                        // Maps the filtered position back to an index in timeSlots, which is what
                        // the result reports. With timeSlots A, B, C and B skipped, the list shows
                        // A and C. Tapping the second row gives _selectedIndex 1, which is slot C
                        // at index 2.
                        var selectedIndx = timeSlots.FindIndex(x => x.Id == filteredTimeSlots[_selectedIndex].Id);
                        // A slot already at or over its maximum shows an error and completes the
                        // task with isOk false.
                        if (filteredTimeSlots[_selectedIndex].NoShipments >= filteredTimeSlots[_selectedIndex].MaxNoShipments)
                        {

                            // The error text is the slot name, the full1 resource, the maximum,
                            // and the localized word for shipments.
                            ShowError("ERROR", filteredTimeSlots[_selectedIndex].Name + topActivity.GetString(Resource.String.full1) + filteredTimeSlots[_selectedIndex].MaxNoShipments + topActivity.GetString(Resource.String.Shipments) + ".");
                            tsc.TrySetResult(result);
                            return;
                        }
                        // A second dialog collects the customer message. Its confirm path
                        // completes this task with the typed message, its other button with isOk
                        // false.
                        DialogResult dialogResult = await ShowShiftDeliveryMessage(str, timeSlots[selectedIndx].Name);
                        if (dialogResult.isOk)
                        {
                            result.message = dialogResult.message;
                            result.isOk = true;
                            result.selectedIndex = selectedIndx;
                        }
                        tsc.TrySetResult(result);
                    });

                    // AlertDialog closes itself after this button, and the result reports isOk
                    // false.
                    builder.SetNegativeButton(topActivity.GetString(Resource.String.cancel), (sender, args) =>
                    {
                        result.isOk = false;
                        tsc.TrySetResult(result);
                    });

                    try
                    {
                        // Creation is skipped if the activity began finishing during setup, and
                        // any exception from showing is caught here.
                        if (!topActivity.IsFinishing)
                        {
                            AlertDialog dialog = builder.Create();
                            dialog.Show();
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    result.isOk = false;
                    tsc.TrySetResult(result);
                }
            }
            catch
            {

            }

            return await tsc.Task;
        }


        /// <summary>
        /// Collects a free-text message for a shift. The send button completes with isOk true and
        /// the typed text, but only when the field is non-empty and only after the success dialog
        /// has been requested. The other button completes with isOk false, and the dialog is not
        /// cancelable.
        /// </summary>
        public async Task<DialogResult> ShowShiftDeliveryMessage(string waybills, string newTimeline)
        {
            var tsc = new TaskCompletionSource<DialogResult>();
            DialogResult result = new DialogResult();
            var activity = Mvx.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
            if (isValidState(activity))
            {
                try
                {
                    var builder = new AlertDialog.Builder(activity);
                    builder.SetCancelable(false);
                    string firstTitle = activity.GetString(Resource.String.shift_message) + "\n(" + waybills + ")  " + activity.GetString(Resource.String.To) + "\t" + newTimeline;

                    string SecondTitle = activity.GetString(Resource.String.shift_send_email_message_second2);

                    builder.SetCustomTitle(getCustomTextView(activity, firstTitle, SecondTitle));

                    View myView = activity.LayoutInflater.Inflate(Resource.Layout.ShiftDeliveryDlgLayout, null);
                    builder.SetView(myView);
                    var dialog = builder.Create();
                    dialog.Show();
                    // The views are looked up after Show. They belong to the inflated myView, so
                    // they exist whether or not the dialog has been laid out.
                    var messageEditText = myView.FindViewById<EditText>(Resource.Id.message);
                    var notifyBtn = myView.FindViewById<Button>(Resource.Id.notifyBtn);
                    var cancelBtn = myView.FindViewById<Button>(Resource.Id.noBtn);

                    messageEditText.TextChanged += (sender, e) =>
                    {
                        // Any text change enables the send button, including deleting everything,
                        // so the empty check below is what blocks sending blank text.
                        notifyBtn.Enabled = true;
                    };

                    notifyBtn.Click += async (s, e) =>
                    {
                        // With an empty field the click does nothing: the dialog stays open and
                        // the task keeps waiting.
                        if (!string.IsNullOrEmpty(messageEditText.Text))
                        {
                            dialog.Dismiss();
                            // ShowSuccessShiftDeliveryMessage returns once its dialog is
                            // requested, so the result is set straight after the success dialog
                            // appears, not after the user closes it.
                            await ShowSuccessShiftDeliveryMessage(waybills, newTimeline);
                            result.isOk = true;
                            result.message = messageEditText.Text;
                            tsc.TrySetResult(result);

                        }
                    };

                    cancelBtn.Click += (s, e) =>
                    {
                        dialog.Dismiss();
                        result.isOk = false;
                        tsc.TrySetResult(result);
                    };
                }
                catch
                {

                }
            }
            else
            {
                result.isOk = false;
                tsc.TrySetResult(result);
            }

            return await tsc.Task;
        }

        /// <summary>
        /// Builds a centered two-part title: the first string at 1.3 times the size and in black,
        /// then a blank line, then the second string. The spans cover only the first string's
        /// length, so the second keeps the theme's text style. Padding is 30 pixels on each side.
        /// </summary>
        private TextView getCustomTextView(Activity activity, string fTitle, string sTitle)
        {
            TextView customTitle = new TextView(activity);

            var title = fTitle + "\n\n" + sTitle;
            SpannableString str = new SpannableString(title);
            str.SetSpan(new RelativeSizeSpan(1.3f), 0, fTitle.Length, 0);
            str.SetSpan(new ForegroundColorSpan(Color.Black), 0, fTitle.Length, 0);
            customTitle.TextFormatted = str;
            customTitle.SetPadding(30, 30, 30, 30);
            customTitle.TextAlignment = TextAlignment.Center;

            return customTitle;
        }

        /// <summary>
        /// Decides whether a dialog may be attached to activity. It fails fast when the app process
        /// is not in the foreground, or when the activity is null, finishing, destroyed or without
        /// resources. The task checks below then depend on the API level, and below API 23 the
        /// method returns true once these checks pass.
        /// </summary>
        public static bool isValidState(Activity activity)
        {
            if (isApplicationInTheBackground())
            {
                return false;
            }
            if (activity == null)
            {
                return false;
            }
            if (activity.IsFinishing)
            {
                return false;
            }
            if (activity.IsDestroyed)
            {
                return false;
            }
            if (activity.Resources == null)
            {
                return false;
            }
            var x = (ActivityManager)activity.GetSystemService(Context.ActivityService);
            // AppTasks is available from API 21 on. On those versions, a missing ActivityManager
            // or task list fails the check.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                if (x == null || x.AppTasks == null)
                {
                    return false;
                }
            }
            IList<ActivityManager.AppTask> appTasks = null;
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                appTasks = x.AppTasks;
            }

            // TaskInfo.TopActivity exists from API 23, so the task walk is limited to those
            // versions.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                foreach (ActivityManager.AppTask appTask in appTasks)
                {
                    if (appTask.TaskInfo.TopActivity == null)
                    {
                        return false;
                    }
                    // Compares the ComponentName class of each task's top activity with the Java
                    // class name of activity, both lower-cased. Tasks are walked in order: the
                    // first task without a top activity gives false even if a later one would
                    // match, and finding no match gives false.
                    if (appTask.TaskInfo.TopActivity.ClassName.ToLower().Equals(activity.Class.Name.ToLower()))
                    {
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// GetMyMemoryState fills in this process's importance. Anything other than Foreground,
        /// including Visible, counts as background, so dialogs are refused unless the app is fully
        /// in the foreground.
        /// </summary>
        public static bool isApplicationInTheBackground()
        {
            var tmpState = new ActivityManager.RunningAppProcessInfo();
            ActivityManager.GetMyMemoryState(tmpState);
            return tmpState.Importance != Android.App.Importance.Foreground;
        }

        /// <summary>
        /// Reads "hours:minutes" as that time today, in local time, and ignores any parts after the
        /// second. "17:30" gives today at 17:30, and "24:00" gives the next midnight because
        /// TimeSpan(24, 0, 0) spans a full day. Text without a colon or with non-numeric parts
        /// throws.
        /// </summary>
        public static DateTime GetTimeSlotDateTime(string str)
        {
            string[] tm = str.Split(':');
            DateTime date;

            date = DateTime.Now.Date.Add(new TimeSpan(int.Parse(tm[0]), int.Parse(tm[1]), 0));

            return date;
        }
    }
}
