/*
 * Binds a Java handler class to .NET through JNI so that .NET code can start requests and receive
 * their results. The abstract DGpay wrapper passes DgInit, DgGetStatus and DgStartPayment to the
 * Java object it holds. The static IsAppInstalled calls a Java static method and wraps the
 * returned ArrayList as an IList<string>. In the other direction, Java reaches the .NET callbacks
 * OnInitCompleted, OnPaymentCompleted and OnPaymentStatus through the n_ methods, whose delegates
 * are built lazily by the Get...Handler methods named in each Register attribute. JNI class and
 * method IDs are cached in static fields on first use and shared by all instances, while
 * DGpayInvoker wraps Java instances of the abstract class and calls the Java callback
 * implementations directly.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Melvemex.Dgpaycpplugin.Handlers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']"
	[global::Android.Runtime.Register ("com/melvemex/dgpaycpplugin/handlers/DGpay", DoNotGenerateAcw=true)]
	public abstract class DGpay : global::Java.Lang.Object {

		/// <summary>
		/// Result codes and user-facing messages exposed as C# constants, each Register attribute
		/// naming the Java field it mirrors. Codes run from "3000" to "3005", and each code
		/// constant is paired with the *_MSG constant of the same stem, so a caller showing an
		/// error looks up both by the same name.
		/// </summary>
		public static class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='DIGIPAY_NOT_INSTALLED']"
			[Register ("DIGIPAY_NOT_INSTALLED")]
			public const string DigipayNotInstalled = (string) "3001";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='DIGIPAY_NOT_INSTALLED_MSG']"
			[Register ("DIGIPAY_NOT_INSTALLED_MSG")]
			public const string DigipayNotInstalledMsg = (string) "DGpay application not installed. Please install and try again.";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_DATA']"
			[Register ("INVALID_DATA")]
			public const string InvalidData = (string) "3004";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_DATA_MSG']"
			[Register ("INVALID_DATA_MSG")]
			public const string InvalidDataMsg = (string) "Invalid data received. Please try again.";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_PARSE_RESPONSE']"
			[Register ("INVALID_PARSE_RESPONSE")]
			public const string InvalidParseResponse = (string) "3005";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_PARSE_RESPONSE_MSG']"
			[Register ("INVALID_PARSE_RESPONSE_MSG")]
			public const string InvalidParseResponseMsg = (string) "Unable to parse response. Please try again.";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_REQUEST']"
			[Register ("INVALID_REQUEST")]
			public const string InvalidRequest = (string) "3000";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_REQUEST_MSG']"
			[Register ("INVALID_REQUEST_MSG")]
			public const string InvalidRequestMsg = (string) "Invalid request either null";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_RESPONSE']"
			[Register ("INVALID_RESPONSE")]
			public const string InvalidResponse = (string) "3002";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='INVALID_RESPONSE_MSG']"
			[Register ("INVALID_RESPONSE_MSG")]
			public const string InvalidResponseMsg = (string) "Invalid response received. Please try again.";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='NO_DATA_RECEIVED']"
			[Register ("NO_DATA_RECEIVED")]
			public const string NoDataReceived = (string) "3003";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/field[@name='NO_DATA_RECEIVED_MSG']"
			[Register ("NO_DATA_RECEIVED_MSG")]
			public const string NoDataReceivedMsg = (string) "No response received. Please try again.";
		}

		/// <summary>
		/// Cached JNI class reference, zero until class_ref is first read; FindClass receives it by
		/// ref and fills it, so later reads reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and static call in this file resolves the Java class through this
		/// property, so its class name string must match the one in the Register attribute.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/melvemex/dgpaycpplugin/handlers/DGpay", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used as the target of the nonvirtual calls in the request methods when they
		/// are reached from a .NET subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each request method to choose between a virtual and a
		/// nonvirtual JNI call; DGpayInvoker overrides it so its own calls take the virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DGpay); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over the JNI reference it is given.
		/// </summary>
		protected DGpay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached ID of the Java no-argument constructor, looked up only the first time the direct
		/// construction path needs it.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/constructor[@name='DGpay' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DGpay () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set before this body runs, for example when the object is
			// being created from the Java side; returning here prevents a second Java object from
			// being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a .NET subclass, the Java instance is created from the subclass's own Java
				// peer type, so that Java calls to the callback methods reach that subclass's
				// overrides instead of the plain Java class.
				if (GetType () != typeof (DGpay)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java object is allocated first and its constructor runs only after
					// SetHandle has bound it to this wrapper, so calls made during Java
					// construction can already find this .NET instance.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-.NET entry of dgGetStatus, built on the first request and
		/// reused after that.
		/// </summary>
		static Delegate cb_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DgGetStatus names this method; the runtime calls it to get the
		/// native entry point when a .NET subclass overrides DgGetStatus.
		/// JNINativeWrapper.CreateDelegate wraps n_DgGetStatus so that it can be invoked from Java.
		/// </summary>
		static Delegate GetDgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_Handler ()
		{
			if (cb_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_ == null)
				cb_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_);
			return cb_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_;
		}

		/// <summary>
		/// Entry point used when Java calls dgGetStatus on an object backed by a .NET subclass. It
		/// turns the raw JNI handles back into .NET wrappers and calls the virtual DgGetStatus, so
		/// the subclass override runs.
		/// </summary>
		static void n_DgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used for this object and both arguments because the references
			// belong to the JNI call frame, not to the wrappers.
			DGpay __this = global::Java.Lang.Object.GetObject<DGpay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Melvemex.Dgpaycpplugin.Models.DGStatusRequest p0 = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGStatusRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p1 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DgGetStatus (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for dgGetStatus, shared by all instances and filled on the first
		/// call.
		/// </summary>
		static IntPtr id_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='dgGetStatus' and count(parameter)=2 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGStatusRequest'] and parameter[2][@type='android.app.Activity']]"
		[Register ("dgGetStatus", "(Lcom/melvemex/dgpaycpplugin/models/DGStatusRequest;Landroid/app/Activity;)V", "GetDgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_Handler")]
		public virtual unsafe void DgGetStatus (Com.Melvemex.Dgpaycpplugin.Models.DGStatusRequest p0, global::Android.App.Activity p1)
		{
			// The method ID is resolved against class_ref with the full signature, request first
			// and Activity second; the string must match the Java declaration exactly or the
			// lookup fails.
			if (id_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_ == IntPtr.Zero)
				id_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "dgGetStatus", "(Lcom/melvemex/dgpaycpplugin/models/DGStatusRequest;Landroid/app/Activity;)V");
			try {
				// Two JValue slots on the stack hold the arguments in the order the JNI signature
				// declares.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// If the runtime type equals ThresholdType, a virtual call lets Java dispatch
				// normally. Otherwise a .NET subclass is calling base.DgGetStatus, and a virtual
				// call would go to the subclass's Java peer, back through n_DgGetStatus into the
				// override and loop; the nonvirtual call on ThresholdClass runs the Java DGpay
				// body once.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_dgGetStatus_Lcom_melvemex_dgpaycpplugin_models_DGStatusRequest_Landroid_app_Activity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dgGetStatus", "(Lcom/melvemex/dgpaycpplugin/models/DGStatusRequest;Landroid/app/Activity;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-.NET entry of dgInit, created on first demand by the handler
		/// getter below.
		/// </summary>
		static Delegate cb_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on DgInit and used the same way as the dgGetStatus
		/// handler, here wrapping n_DgInit.
		/// </summary>
		static Delegate GetDgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_Handler ()
		{
			if (cb_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_ == null)
				cb_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_);
			return cb_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_;
		}

		/// <summary>
		/// Called from Java for dgInit on an object backed by a .NET subclass; rebuilds the request
		/// and Activity wrappers without taking ownership and dispatches to the virtual DgInit.
		/// </summary>
		static void n_DgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			DGpay __this = global::Java.Lang.Object.GetObject<DGpay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Melvemex.Dgpaycpplugin.Models.DGInitRequest p0 = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGInitRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p1 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DgInit (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for dgInit, filled on first use.
		/// </summary>
		static IntPtr id_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='dgInit' and count(parameter)=2 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGInitRequest'] and parameter[2][@type='android.app.Activity']]"
		[Register ("dgInit", "(Lcom/melvemex/dgpaycpplugin/models/DGInitRequest;Landroid/app/Activity;)V", "GetDgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_Handler")]
		public virtual unsafe void DgInit (Com.Melvemex.Dgpaycpplugin.Models.DGInitRequest p0, global::Android.App.Activity p1)
		{
			// The signature passes a DGInitRequest and an Activity in that order; the arguments
			// packed below follow the same order.
			if (id_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_ == IntPtr.Zero)
				id_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "dgInit", "(Lcom/melvemex/dgpaycpplugin/models/DGInitRequest;Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Same virtual or nonvirtual choice as in DgGetStatus, so base.DgInit from a
				// subclass override runs the Java implementation and does not call back into the
				// override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_dgInit_Lcom_melvemex_dgpaycpplugin_models_DGInitRequest_Landroid_app_Activity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dgInit", "(Lcom/melvemex/dgpaycpplugin/models/DGInitRequest;Landroid/app/Activity;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-.NET entry of dgStartPayment, created once and then reused.
		/// </summary>
		static Delegate cb_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on DgStartPayment; wraps n_DgStartPayment the same way
		/// as the other request handlers.
		/// </summary>
		static Delegate GetDgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_Handler ()
		{
			if (cb_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_ == null)
				cb_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_);
			return cb_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_;
		}

		/// <summary>
		/// Called from Java for dgStartPayment on a .NET-backed object; converts the DGPayRequest
		/// and Activity handles and calls the virtual DgStartPayment.
		/// </summary>
		static void n_DgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			DGpay __this = global::Java.Lang.Object.GetObject<DGpay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Melvemex.Dgpaycpplugin.Models.DGPayRequest p0 = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGPayRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p1 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DgStartPayment (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for dgStartPayment, filled on first use.
		/// </summary>
		static IntPtr id_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='dgStartPayment' and count(parameter)=2 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGPayRequest'] and parameter[2][@type='android.app.Activity']]"
		[Register ("dgStartPayment", "(Lcom/melvemex/dgpaycpplugin/models/DGPayRequest;Landroid/app/Activity;)V", "GetDgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_Handler")]
		public virtual unsafe void DgStartPayment (Com.Melvemex.Dgpaycpplugin.Models.DGPayRequest p0, global::Android.App.Activity p1)
		{
			// Signature order is DGPayRequest, then Activity; it must match the Java method
			// exactly.
			if (id_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_ == IntPtr.Zero)
				id_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "dgStartPayment", "(Lcom/melvemex/dgpaycpplugin/models/DGPayRequest;Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Same dispatch rule as the other request methods: a virtual call for an exact
				// ThresholdType, and a nonvirtual call on ThresholdClass when a subclass calls the
				// base implementation.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_dgStartPayment_Lcom_melvemex_dgpaycpplugin_models_DGPayRequest_Landroid_app_Activity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dgStartPayment", "(Lcom/melvemex/dgpaycpplugin/models/DGPayRequest;Landroid/app/Activity;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID for isAppInstalled; the method has no .NET override hook because
		/// it is static and its Register attribute names no handler.
		/// </summary>
		static IntPtr id_isAppInstalled_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='isAppInstalled' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("isAppInstalled", "(Landroid/content/Context;Ljava/lang/String;)Ljava/util/ArrayList;", "")]
		public static unsafe IList<string> IsAppInstalled (global::Android.Content.Context p0, string p1)
		{
			// The static ID is looked up with GetStaticMethodID, and the signature declares a
			// java.util.ArrayList return type.
			if (id_isAppInstalled_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_isAppInstalled_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isAppInstalled", "(Landroid/content/Context;Ljava/lang/String;)Ljava/util/ArrayList;");
			// The .NET string is turned into a JNI local reference before the call, and that
			// reference is released in the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// The returned ArrayList handle is wrapped as an IList<string>, and
				// TransferLocalRef hands ownership of the returned local reference to the wrapper.
				IList<string> __ret = JavaList<string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_isAppInstalled_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deleting the string reference even when the call throws keeps repeated calls
				// from piling up local references.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-.NET entry of onInitCompleted, built on first demand.
		/// </summary>
		static Delegate cb_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the abstract OnInitCompleted; it gives the runtime
		/// the native entry point a .NET implementation is reached through.
		/// </summary>
		static Delegate GetOnInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_Handler ()
		{
			if (cb_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_ == null)
				cb_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_);
			return cb_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_;
		}

		/// <summary>
		/// Entry used when Java calls onInitCompleted; wraps the DGInitResponse handle without
		/// taking ownership and passes it to the .NET implementation of OnInitCompleted.
		/// </summary>
		static void n_OnInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DGpay __this = global::Java.Lang.Object.GetObject<DGpay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Melvemex.Dgpaycpplugin.Models.DGInitResponse p0 = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGInitResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnInitCompleted (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the Java-to-.NET entry of onPaymentCompleted, built on first demand.
		/// </summary>
		static Delegate cb_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on OnPaymentCompleted; wraps n_OnPaymentCompleted for
		/// the runtime.
		/// </summary>
		static Delegate GetOnPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_Handler ()
		{
			if (cb_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ == null)
				cb_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_);
			return cb_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_;
		}

		/// <summary>
		/// Entry used when Java calls onPaymentCompleted; wraps the DGPayResponse handle and calls
		/// the .NET OnPaymentCompleted implementation.
		/// </summary>
		static void n_OnPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DGpay __this = global::Java.Lang.Object.GetObject<DGpay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse p0 = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPaymentCompleted (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the Java-to-.NET entry of onPaymentStatus, built on first demand.
		/// </summary>
		static Delegate cb_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on OnPaymentStatus; wraps n_OnPaymentStatus for the
		/// runtime.
		/// </summary>
		static Delegate GetOnPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_Handler ()
		{
			if (cb_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ == null)
				cb_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_);
			return cb_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_;
		}

		/// <summary>
		/// Entry used when Java calls onPaymentStatus; it takes the same DGPayResponse type as
		/// onPaymentCompleted, and only the callback it dispatches to differs.
		/// </summary>
		static void n_OnPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DGpay __this = global::Java.Lang.Object.GetObject<DGpay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse p0 = global::Java.Lang.Object.GetObject<Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPaymentStatus (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='onInitCompleted' and count(parameter)=1 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGInitResponse']]"
		[Register ("onInitCompleted", "(Lcom/melvemex/dgpaycpplugin/models/DGInitResponse;)V", "GetOnInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_Handler")]
		public abstract void OnInitCompleted (Com.Melvemex.Dgpaycpplugin.Models.DGInitResponse p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='onPaymentCompleted' and count(parameter)=1 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGPayResponse']]"
		[Register ("onPaymentCompleted", "(Lcom/melvemex/dgpaycpplugin/models/DGPayResponse;)V", "GetOnPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_Handler")]
		public abstract void OnPaymentCompleted (Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='onPaymentStatus' and count(parameter)=1 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGPayResponse']]"
		[Register ("onPaymentStatus", "(Lcom/melvemex/dgpaycpplugin/models/DGPayResponse;)V", "GetOnPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_Handler")]
		public abstract void OnPaymentStatus (Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse p0);

	}

	/// <summary>
	/// Registered under the same Java class name with DoNotGenerateAcw, so no new Java type is
	/// produced; it gives the abstract DGpay a concrete .NET type for wrapping Java instances of
	/// that class.
	/// </summary>
	[global::Android.Runtime.Register ("com/melvemex/dgpaycpplugin/handlers/DGpay", DoNotGenerateAcw=true)]
	internal class DGpayInvoker : DGpay {

		/// <summary>
		/// Only wraps an existing Java reference; it never creates a Java object of its own.
		/// </summary>
		public DGpayInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning DGpayInvoker makes GetType() equal ThresholdType for invoker instances, so the
		/// inherited request methods take the virtual CallVoidMethod path; for example, DgInit on
		/// an invoker dispatches to the Java object's own dgInit.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DGpayInvoker); }
		}

		/// <summary>
		/// Method ID cache separate from the base class fields, because DGpay itself never calls
		/// onInitCompleted into Java.
		/// </summary>
		static IntPtr id_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='onInitCompleted' and count(parameter)=1 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGInitResponse']]"
		[Register ("onInitCompleted", "(Lcom/melvemex/dgpaycpplugin/models/DGInitResponse;)V", "GetOnInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_Handler")]
		public override unsafe void OnInitCompleted (Com.Melvemex.Dgpaycpplugin.Models.DGInitResponse p0)
		{
			// Resolved on class_ref with the single DGInitResponse parameter signature.
			if (id_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_ == IntPtr.Zero)
				id_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_ = JNIEnv.GetMethodID (class_ref, "onInitCompleted", "(Lcom/melvemex/dgpaycpplugin/models/DGInitResponse;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A virtual call, so the Java object's own onInitCompleted runs, whichever Java
				// subclass it belongs to.
				JNIEnv.CallVoidMethod  (Handle, id_onInitCompleted_Lcom_melvemex_dgpaycpplugin_models_DGInitResponse_, __args);
			} finally {
				// Keeps the response wrapper reachable until the JNI call has returned, so its
				// Java reference cannot be released while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Method ID cache for the Java onPaymentCompleted, filled on first use.
		/// </summary>
		static IntPtr id_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='onPaymentCompleted' and count(parameter)=1 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGPayResponse']]"
		[Register ("onPaymentCompleted", "(Lcom/melvemex/dgpaycpplugin/models/DGPayResponse;)V", "GetOnPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_Handler")]
		public override unsafe void OnPaymentCompleted (Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse p0)
		{
			// Same lookup pattern as OnInitCompleted, with a DGPayResponse parameter.
			if (id_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ == IntPtr.Zero)
				id_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ = JNIEnv.GetMethodID (class_ref, "onPaymentCompleted", "(Lcom/melvemex/dgpaycpplugin/models/DGPayResponse;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual dispatch to the Java implementation held by this wrapper.
				JNIEnv.CallVoidMethod  (Handle, id_onPaymentCompleted_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_, __args);
			} finally {
				// Keeps the response wrapper alive until the call has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Method ID cache for the Java onPaymentStatus, filled on first use.
		/// </summary>
		static IntPtr id_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvemex.dgpaycpplugin.handlers']/class[@name='DGpay']/method[@name='onPaymentStatus' and count(parameter)=1 and parameter[1][@type='com.melvemex.dgpaycpplugin.models.DGPayResponse']]"
		[Register ("onPaymentStatus", "(Lcom/melvemex/dgpaycpplugin/models/DGPayResponse;)V", "GetOnPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_Handler")]
		public override unsafe void OnPaymentStatus (Com.Melvemex.Dgpaycpplugin.Models.DGPayResponse p0)
		{
			// Uses the same parameter signature as onPaymentCompleted; only the Java method name
			// tells the two apart.
			if (id_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ == IntPtr.Zero)
				id_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_ = JNIEnv.GetMethodID (class_ref, "onPaymentStatus", "(Lcom/melvemex/dgpaycpplugin/models/DGPayResponse;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual dispatch to the Java onPaymentStatus of the wrapped object.
				JNIEnv.CallVoidMethod  (Handle, id_onPaymentStatus_Lcom_melvemex_dgpaycpplugin_models_DGPayResponse_, __args);
			} finally {
				// Keeps the response wrapper alive until the call has finished.
				GC.KeepAlive (p0);
			}
		}

	}
}
