/*
 * Static Now and Today resolve an ILocalDeviceDateTime from the MvvmCross IoC container on each
 * read and return its values.
 */
using System;
using MvvmCross;

namespace Quadetro.Phone.ServiceLayers.Platform
{
    public static class LocalDateTime
    {
        public static DateTime Now => Mvx.IoCProvider.Resolve<ILocalDeviceDateTime>().Now;
        public static DateTime Today => Mvx.IoCProvider.Resolve<ILocalDeviceDateTime>().Today;
    }

    public interface ILocalDeviceDateTime
    {
        DateTime Now { get; }
        DateTime Today { get; }
        /// <summary>
        /// UtcNow has no static counterpart in LocalDateTime.
        /// </summary>
        DateTime UtcNow { get; }
    }
}
