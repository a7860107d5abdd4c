/*
 * Manages the state of an onboarding sign-up. A Register object is loaded from and saved to a JSON
 * file, photographs are stored as JPEG files named by key, and the register is pushed to the web
 * service. The usual order is SendSignUpAsync, then VerifyCodeAsync, which stores Auth on the
 * register, then LoadSettingsAsync and SendRegister, which need that Auth and the chosen country.
 * File errors are logged and swallowed, while HTTP 400 failures are turned into user-facing
 * exception messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.Model.Onboarding;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using Quadetro.Phone.ServiceLayers.WebService;
using System.Net.Http;

namespace Quadetro.Phone.ServiceLayers.Onboarding
{
  public class OnboardingService : IOnboardingService
  {
    private const string RegisterDataFileName = "OnboardingRegister.json";

    private readonly IMvxFileStore _fileStore;
    private readonly IAsyncWebService _asyncWebService;
    private Model.Onboarding.Settings _settings;

    private readonly ILogger _logger = Logging.Logging.Get<OnboardingService>();

    public OnboardingService(IMvxFileStore fileStore, IAsyncWebService asyncWebService)
    {
      _fileStore = fileStore;
      _asyncWebService = asyncWebService;

      // The register is loaded in the constructor, and LoadRegister guarantees Register is never
      // null afterwards.
      LoadRegister();
    }

    private void LoadRegister()
    {
      try
      {
        if (_fileStore.Exists(RegisterDataFileName))
        {
          using (var stream = _fileStore.OpenRead(RegisterDataFileName))
          {
            using (var reader = new StreamReader(stream))
            {
              Register = JsonConvert.DeserializeObject<Model.Onboarding.Register>(reader.ReadToEnd());
            }
          }
        }
      }
      catch (Exception ex)
      {
        _logger.Log("Error loading", LogLevel.Error, ex);
      }
      finally
      {
        // This covers three cases: no file, a failed read, and a file that holds the JSON value
        // null. In each case a fresh empty Register is used.
        Register = Register ?? new Model.Onboarding.Register();
      }
    }

    public void SaveRegister()
    {
      try
      {
        // The existing file is deleted before writing. A failure is only logged, so callers cannot
        // tell that the save did not happen.
        if (_fileStore.Exists(RegisterDataFileName))
          _fileStore.DeleteFile(RegisterDataFileName);

        using (var stream = _fileStore.OpenWrite(RegisterDataFileName))
        {
          using (var writer = new StreamWriter(stream))
          {
            writer.Write(JsonConvert.SerializeObject(Register));
          }
        }
      }
      catch (Exception ex)
      {
        _logger.Log("Error saving", LogLevel.Error, ex);
      }
    }

    public void Reset()
    {
      try
      {
        if (_fileStore.Exists(RegisterDataFileName))
          _fileStore.DeleteFile(RegisterDataFileName);

        // These fourteen keys are the photographs removed on reset, each along with its thumbnail.
        // If one delete throws, the remaining deletes are skipped, but Register is still replaced
        // below.
        DeletePhotograph("VehiclePhoto1");
        DeletePhotograph("VehiclePhoto2");
        DeletePhotograph("VehiclePhoto3");
        DeletePhotograph("VehiclePhoto4");
        DeletePhotograph("DriversLicenceFront");
        DeletePhotograph("DriversLicenceBack");
        DeletePhotograph("NationalIdFront");
        DeletePhotograph("NationalIdBack");
        DeletePhotograph("WorkVisaFront");
        DeletePhotograph("WorkVisaBack");
        DeletePhotograph("VehicleInsuranceCover");
        DeletePhotograph("VehicleInsuranceSignature");
        DeletePhotograph("VehicleRegistrationCover");
        DeletePhotograph("VehicleRegistrationSignature");
      }
      catch (Exception ex)
      {
        _logger.Log("Error resetting", LogLevel.Error, ex);
      }

      Register = new Model.Onboarding.Register();
    }

    /// <summary>
    /// For example, the key "VehiclePhoto1" maps to "VehiclePhoto1.jpg", and its thumbnail to
    /// "VehiclePhoto1_thumbnail.jpg".
    /// </summary>
    private static string CreatePhotoPath(string key)
    {
      return key + ".jpg";
    }

    private static string CreatePhotoThumbnailPath(string key)
    {
      return key + "_thumbnail.jpg";
    }

    /// <summary>
    /// Returns null when no photo exists for the key. SendRegister passes this method as a
    /// delegate, so missing photos reach the web service as null paths.
    /// </summary>
    public string GetPhotographPath(string key)
    {
      var photoPath = CreatePhotoPath(key);
      if (!_fileStore.Exists(photoPath))
        return null;

      return _fileStore.NativePath(photoPath);
    }

    public byte[] GetPhotographData(string key)
    {
      var photoPath = CreatePhotoPath(key);
      if (!_fileStore.Exists(photoPath))
        return null;

      byte[] data;
      // The bool result is ignored, so a failed read returns whatever the out parameter holds.
      _fileStore.TryReadBinaryFile(photoPath, out data);
      return data;
    }

    public void SetPhotograph(string key, byte[] imageBytes)
    {
      var photoPath = CreatePhotoPath(key);
      if (_fileStore.Exists(photoPath))
        _fileStore.DeleteFile(photoPath);

      _fileStore.WriteFile(photoPath, imageBytes);
    }

    public void SetPhotograph(string key, byte[] imageBytes, byte[] thumbnailImageBytes)
    {
      SetPhotograph(key, imageBytes);

      var thumbnailPhotoPath = CreatePhotoThumbnailPath(key);
      if (_fileStore.Exists(thumbnailPhotoPath))
        _fileStore.DeleteFile(thumbnailPhotoPath);

      _fileStore.WriteFile(thumbnailPhotoPath, thumbnailImageBytes);
    }

    public void DeletePhotograph(string key)
    {
      var photoPath = CreatePhotoPath(key);
      var thumbnailPhotoPath = CreatePhotoThumbnailPath(key);

      if (_fileStore.Exists(photoPath))
        _fileStore.DeleteFile(photoPath);

      if (_fileStore.Exists(thumbnailPhotoPath))
        _fileStore.DeleteFile(thumbnailPhotoPath);
    }

    /// <summary>
    /// Register.Country must also be set, because Country.Code is read without a null check.
    /// </summary>
    public async Task LoadSettingsAsync()
    {
      if (Register.Auth == null)
        throw new Exception("User must be authenticated before loading settings");

      _settings = await _asyncWebService.PullOnboardingSettings(Register.Auth, Register.MobileNumber, Register.Country.Code);
    }

    public Model.Onboarding.Register Register { get; private set; }
    public Model.Onboarding.Settings Settings
    {
      get
      {
        return _settings;
      }
    }

    public async Task SendSignUpAsync()
    {
      try
      {
        await _asyncWebService.PushOnboardingSignUp(Register);
      }
      catch (HttpRequestException ex)
      {
        // Only a message containing "400" is mapped to the friendlier text. Other HTTP errors are
        // rethrown with their original stack.
        if (ex.Message.Contains("400"))
          throw new Exception("Mobile number is invalid");
        else
          throw;
      }
    }

    public async Task VerifyCodeAsync()
    {
      try
      {
        var auth = await _asyncWebService.VerifyOnboardingCode(Register);

        // This plain Exception is outside the HttpRequestException handler, so it reaches the
        // caller unchanged.
        if (auth == null)
          throw new Exception("Server did not return authentication");

        // Auth is stored only in memory, so SaveRegister must be called for it to survive a
        // restart.
        Register.Auth = auth;
      }
      catch (HttpRequestException ex)
      {
        if (ex.Message.Contains("400"))
          throw new Exception("Vefication code is invalid");
        else
          throw;
      }
    }

    public async Task SendRegister()
    {
      try
      {
        await _asyncWebService.PushOnboardingRegister(Register, GetPhotographPath);
      }
      catch (HttpRequestException ex)
      {
        if (ex.Message.Contains("400"))
          throw new Exception("A field is missing, please check all fields and try again.");
        else
          throw;
      }
    }

    public async Task<List<Country>> LoadCountriesAsync()
    {
      return await _asyncWebService.GetOnboardingCountries();
    }

    public async Task<List<string>> LoadCitiesAsync(string searchPredicate)
    {
      if (Register?.Country == null)
        throw new Exception("A country must be selected");

      return await _asyncWebService.GetOnboardingCitiesAsync(Register.Country, searchPredicate);
    }
  }
}
