namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IBeepService
    {
        /// <summary>
        /// With no argument the beep is Regular.
        /// </summary>
        void PlayBeep(BeepTypes beepType = BeepTypes.Regular);
    }

    public enum BeepTypes
    {
        Regular,
        High
    }
}
