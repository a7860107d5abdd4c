/*
 * Declares the sign-up contract. A Register is held in memory with SaveRegister and Reset, and
 * photographs are stored and read by string key, optionally with a thumbnail. Settings load
 * asynchronously into Settings. Asynchronous calls cover sign-up, code checking, final submission
 * and country and city lookups.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Quadetro.Phone.Model.Onboarding;

namespace Quadetro.Phone.ServiceLayers.Onboarding
{
    public interface IOnboardingService
    {
        Register Register { get; }

        void SaveRegister();

        void Reset();
        string GetPhotographPath(string key);
        byte[] GetPhotographData(string key);
        void SetPhotograph(string key, byte[] imageBytes);
        void SetPhotograph(string key, byte[] imageBytes, byte[] thumbnailImageBytes);
        void DeletePhotograph(string key);

        Task LoadSettingsAsync();

        Model.Onboarding.Settings Settings { get; }

        Task SendSignUpAsync();
        Task VerifyCodeAsync();

        Task SendRegister();

        Task<List<Model.Onboarding.Country>> LoadCountriesAsync();
        Task<List<string>> LoadCitiesAsync(string searchPredicate);
    }
}
