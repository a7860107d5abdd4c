/*
 * Binds the Java DGPayResponse model. class_ref gets the JNI class handle by its slash-separated
 * name and keeps it in java_class_handle. ThresholdClass and ThresholdType pass this class and
 * type to the base, and the protected constructor wraps a Java reference under the given
 * ownership.
 */
using System;
using Android.Runtime;

namespace Com.Melvemex.Dgpaycpplugin.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.models']/class[@name='DGPayResponse']"
	[global::Android.Runtime.Register ("com/melvemex/dgpaycpplugin/models/DGPayResponse", DoNotGenerateAcw=true)]
	public partial class DGPayResponse : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/melvemex/dgpaycpplugin/models/DGPayResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DGPayResponse); }
		}

		protected DGPayResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
