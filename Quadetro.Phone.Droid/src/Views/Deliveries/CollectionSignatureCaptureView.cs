/*
 * Signature screen for a collection: when the base signature activity reports acceptance, the
 * serialized strokes and the function that produces the base64 image pass unchanged to the view
 * model.
 */
using System;
using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    [Activity(Label = "Signature", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CollectionSignatureCaptureView : SignatureCaptureActivity<CollectionSignatureCaptureViewModel>
    {
        protected override void OnAccept(string signatureStrokesSerialized, Func<string, string> signatureImageBase64)
        {
            ViewModel.Accept(signatureStrokesSerialized, signatureImageBase64);
        }
    }
}
