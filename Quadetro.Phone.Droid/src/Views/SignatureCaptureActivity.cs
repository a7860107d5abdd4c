using System;
using IxvoRia.Phone.SignatureCapture.Droid;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Quadetro.Phone.Droid.Views
{
    /// <summary>
    /// Signature pad with Clear and Accept. Accept hands the strokes (null when nothing is signed)
    /// and the pad's image, rendered over a reference the view model names, to OnAccept.
    /// </summary>
    public abstract class SignatureCaptureActivity<TViewModel> : MvxActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ViewSignatureCapture);

            var pad = FindViewById<SignatureCapture>(Resource.Id.signaturePad);
            FindViewById(Resource.Id.clearSignatureButton).Click += (sender, args) => pad.ClearAll();
            FindViewById(Resource.Id.acceptSignatureButton).Click += (sender, args) =>
                OnAccept(pad.StrokesList.Count == 0 ? null : JsonConvert.SerializeObject(pad.StrokesList), pad.SignatureAsJpegBase64);
        }

        protected abstract void OnAccept(string signatureStrokesSerialized, Func<string, string> signatureImageBase64);
    }
}
