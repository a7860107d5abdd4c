// Stand-in of Android's org.json classes (Android host not available here): the types the ECRLibrary binding (007) derives from or names.
using System;
using Android.Runtime;

namespace Org.Json
{
    public partial class JSONObject : Java.Lang.Object
    {
    }

    public partial class JSONArray : Java.Lang.Object
    {
    }

    public partial class JSONTokener : Java.Lang.Object
    {
        protected JSONTokener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
