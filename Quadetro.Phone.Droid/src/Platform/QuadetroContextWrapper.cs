/*
 * Builds a context whose resources use a requested language, choosing between the newer and the
 * legacy Android locale APIs by SDK level. Wrap reads the current locale through the Get helpers
 * and changes the configuration only when the requested language differs. It then turns that
 * configuration into a context and returns it wrapped in this class.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Java.Util;

namespace Quadetro.Phone.Droid.Platform
{
    public class QuadetroContextWrapper : ContextWrapper
    {
        public QuadetroContextWrapper(Context context) : base(context)
        {
        }

        public static ContextWrapper Wrap(Context context, string language)
        {
            Configuration config = context.Resources.Configuration;
            Locale sysLocale = null;
            // API 24 added locale lists. From that level the first entry is taken as the current
            // locale, while older levels expose a single Locale.
            if ((int)Build.VERSION.SdkInt >= 24)
            {
                sysLocale = GetSystemLocale(config);
            }
            else
            {
                sysLocale = GetSystemLocaleLegacy(config);
            }
            // Case-sensitive comparison with the current language code. For example, a current
            // "en" and a requested "fr" switch the locale, while a null or empty request keeps the
            // current one.
            if (!string.IsNullOrEmpty(language) && !sysLocale.Language.Equals(language))
            {
                Locale locale = new Locale(language);
                // This also sets the process-wide Java default locale, which affects formatting
                // outside this context.
                Locale.Default = locale;
                if ((int)Build.VERSION.SdkInt >= 24)
                {
                    SetSystemLocale(config, locale);
                }
                else
                {
                    SetSystemLocaleLegacy(config, locale);
                }
            }

            // On API 17 and above a new context is created from the configuration; below that, the
            // existing resources are updated in place.
            if ((int)Build.VERSION.SdkInt >= 17)
            {
                context = context.CreateConfigurationContext(config);
            }
            else
            {
                context.Resources.UpdateConfiguration(config, context.Resources.DisplayMetrics);
            }
            return new QuadetroContextWrapper(context);
        }
        public static Java.Util.Locale GetSystemLocaleLegacy(Android.Content.Res.Configuration config)
        {
            return config.Locale;
        }

        public static Java.Util.Locale GetSystemLocale(Android.Content.Res.Configuration config)
        {
            return config.Locales.Get(0);
        }

        public static void SetSystemLocaleLegacy(Android.Content.Res.Configuration config, Java.Util.Locale locale)
        {
            config.Locale = locale;
        }

        public static void SetSystemLocale(Android.Content.Res.Configuration config, Java.Util.Locale locale)
        {
            config.SetLocale(locale);
        }

    }
}
