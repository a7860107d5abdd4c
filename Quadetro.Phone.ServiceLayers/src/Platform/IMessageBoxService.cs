/*
 * The dialog surface: messages that are not awaited, and awaitable questions that resolve to a
 * MessageBoxButtons value, a bool or a DialogResult. There are also dedicated screens for photo
 * types, cancellation reasons, time slots and shift warnings. Button labels are passed as button1,
 * button2 and so on, and MessageBoxButtons numbers those positions from 1, with None as 0.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Platform;

namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IMessageBoxService
    {
        void ShowError(string title, string errorMessage, Exception exception = null);
        Task ShowErrorAsync(string title, string errorMessage, string btnText = null, Exception exception = null);
        Task<bool> ShowOkCancelAsync(string title, string message);
        Task<bool> ShowYesNoAsync(string title, string message);

        void ShowMessage(string title, string message);
        void ShowAutoDismissMessage(string title, string message, int delayMillis);
        Task<MessageBoxButtons> ShowQuestion(string title, string message, string button1, string button2);
        Task<MessageBoxButtons> ShowQuestionWithCustomTitle(string title, string message, string button1, string button2);
        /// <summary>
        /// The ShowQuestion overloads differ by label count. This one adds a neutralButton after
        /// button2, and the next adds button3 before neutralButton. isCancellable defaults to false
        /// in both.
        /// </summary>
        Task<MessageBoxButtons> ShowQuestion(string title, string message, string button1, string button2, string neutralButton, bool isCancellable = false);
        Task<MessageBoxButtons> ShowQuestion(string title, string message, string button1, string button2, string button3, string neutralButton, bool isCancellable = false);

        /// <summary>
        /// ShowActions has a three-label and a four-label overload. Both end with isCancellable,
        /// which defaults to false.
        /// </summary>
        Task<MessageBoxButtons> ShowActions(string title, string message, string button1, string button2, string button3, bool isCancellable = false);
        Task<MessageBoxButtons> ShowActions(string title, string message, string button1, string button2, string button3, string button4, bool isCancellable = false);

        Task ShowStylingMessageAsync(string title, string message, List<KeyValuePair<int, object>> attributesMap, string btnText = null, bool isCancellable = false);
        Task<DialogResult> ShowPhotoTypeQuestion(string title, string message, PhotoType[] data, string button1, string button2);
        Task<DialogResult> ShowCancelReasonsQuestion(string title, string message, CancellationReason[] data, string button1, string button2);

        void ShowDialog(string title, string message);

        void ShowPaymentPropertiesDialog(string PaymentProperties);
        Task<DialogResult> ShowGeneralQuestion(string title, string message, List<string> options, string button1, string button2);
        Task<MessageBoxButtons> ShowOneButtonDialog(string title, string message, string buttonText);

        Task<DialogResult> ShowTimeSlots(List<Timeline> timelines, List<WaybillWithTimeSlot> list, bool isConfirmed);
        Task ShowSuccessShiftDeliveryMessage(string waybills, string timeline);
        Task<bool> Show1HourWarning(Timeline timeline);
        /// <summary>
        /// Unlike Show1HourWarning's bool, this returns a Timeline. It takes the full list of time
        /// slots, the current timeline and a timeout flag.
        /// </summary>
        Task<Timeline> Show15MinuteWarning(List<Timeline> timeSlots, Timeline timeline, bool timout);
    }

    /// <summary>
    /// Each value carries several names: Ok, Yes and Action1 are 1; Cancel, Positive, YesCancel and
    /// Action2 are 2; Neutral and Action3 are 3; CustomButton1 and Action4 are 4. Comparing a
    /// result to Cancel is therefore the same test as comparing it to Positive. A switch cannot
    /// list two names of one value as separate cases, because the compiler rejects duplicate case
    /// labels.
    /// </summary>
    public enum MessageBoxButtons
    {
        None,
        Button1,
        Button2,
        Button3,
        Button4,
        // Other versions' names for the buttons, in the order the labels are passed.
        Ok = Button1,
        Yes = Button1,
        Action1 = Button1,
        Cancel = Button2,
        Positive = Button2,
        YesCancel = Button2,
        Action2 = Button2,
        Neutral = Button3,
        Action3 = Button3,
        CustomButton1 = Button4,
        Action4 = Button4
    }
}
