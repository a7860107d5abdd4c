/*
 * One asynchronous check of a server time. The time is given as a DateTimeOffset, so its offset
 * travels with it.
 */
using System;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.Validator
{
    public interface IServerDateValidation
    {
        Task ValidateServerDate(DateTimeOffset serverTime);
    }
}
