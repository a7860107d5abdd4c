/*
 * A single call plays a sound chosen from BeepTypes, using Regular when no type is passed.
 */
namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IBeepService
    {
        void PlayBeep(BeepTypes beepType = BeepTypes.Regular);
    }

    public enum BeepTypes
    {
        Regular,
        High,
        // The high tone is the error beep.
        Error = High,
        /// <summary>
        /// Success takes the value after Error, so it is 2 and does not repeat High's 1; the values
        /// after it run on to BeepType1 at 10.
        /// </summary>
        Success,
        Single,
        Vibrate,
        New,
        Exist,
        Confirmation,
        ScannerSuccess,
        ScannerDuplicate,
        BeepType1
    }
}
