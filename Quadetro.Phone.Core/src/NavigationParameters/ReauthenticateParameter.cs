/*
 * Wraps one flag, ReAuthenticate, and detects that flag in an incoming MvvmCross request whose
 * parameter values arrive as strings.
 */
using System.Linq;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class ReauthenticateParameter 
     {
        public ReauthenticateParameter(bool reAuthenticate)
        {
            ReAuthenticate = reAuthenticate;
        }

        public bool ReAuthenticate { get; set; }


        public static bool IsPresent(MvxViewModelRequest request)
        {
            // True only when the request holds exactly one value, keyed "ReAuthenticate", whose
            // text is "True", the form bool.ToString gives. request must not be null.
            return request.ParameterValues != null && request.ParameterValues.Count == 1 && request.ParameterValues.Keys.Contains("ReAuthenticate") && request.ParameterValues.Values.Contains("True");
        }
    }
}
