/*
 * Lists recorded application errors and removes individual ones.
 */
using System.Collections.Generic;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.Logging
{
    public interface IUnhandledExceptionLogger
    {
        List<ApplicationError> GetErrors();
        void RemoveError(ApplicationError error);
    }
}
