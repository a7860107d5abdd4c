/*
 * Lets managed code receive the expandable layout's lifecycle events (animation start and end,
 * pre-open, opened, pre-close, closed) by subclassing this adapter and overriding only the
 * callbacks it needs. Each callback has the same three parts: a cached delegate handed to the
 * runtime through the getter named in its Register attribute, a static n_ entry point that Java
 * calls with the JNI environment and its own object pointer, and the public virtual method. The
 * entry point finds the managed wrapper and calls the virtual method, so an override runs. The
 * virtual method without an override calls the Java implementation through a method ID that is
 * cached after its first lookup.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Github.Brarilio.Expandablelayout
{
	[global::Android.Runtime.Register ("com/github/brarilio/expandablelayout/ExpandableLayoutListenerAdapter", DoNotGenerateAcw=true)]
	public abstract partial class ExpandableLayoutListenerAdapter : global::Java.Lang.Object, global::Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListener
	{
		/// <summary>
		/// Cached JNI class reference, filled by FindClass on the first read of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/github/brarilio/expandablelayout/ExpandableLayoutListenerAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each callback compares this with GetType() to tell the exact binding type apart from a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExpandableLayoutListenerAdapter); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer decides whether the
		/// wrapper owns the reference.
		/// </summary>
		protected ExpandableLayoutListenerAdapter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLayoutListenerAdapter']/constructor[@name='ExpandableLayoutListenerAdapter' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ExpandableLayoutListenerAdapter () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer came first and is already attached, so no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object must be of the subclass's own registered
				// Java type, so that Java calls on it reach the managed overrides.
				if (GetType () != typeof (ExpandableLayoutListenerAdapter)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Cached after the first lookup, so later constructions skip GetMethodID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Kept in a static field, so the delegate is built only once and stays referenced while
		/// Java can still call it.
		/// </summary>
		static Delegate cb_onAnimationEnd;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnAnimationEnd; the runtime calls it to get the
		/// native callback when a managed subclass overrides that method.
		/// </summary>
		static Delegate GetOnAnimationEndHandler ()
		{
			if (cb_onAnimationEnd == null)
				cb_onAnimationEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnimationEnd);
			return cb_onAnimationEnd;
		}

		/// <summary>
		/// Entry point from Java. When an animation ends on an object whose Java class comes from a
		/// managed subclass, this resolves native__this to that subclass's wrapper and runs its
		/// override.
		/// </summary>
		static void n_OnAnimationEnd (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference passed in by Java with its caller, so this
			// wrapper does not release it.
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnimationEnd ();
		}
#pragma warning restore 0169

		static IntPtr id_onAnimationEnd;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLayoutListenerAdapter']/method[@name='onAnimationEnd' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onAnimationEnd", "()V", "GetOnAnimationEndHandler")]
		public virtual unsafe void OnAnimationEnd ()
		{
			try {
				if (id_onAnimationEnd == IntPtr.Zero)
					id_onAnimationEnd = JNIEnv.GetMethodID (class_ref, "onAnimationEnd", "()V");

				// On the exact binding type a virtual call is enough. For a subclass that calls
				// base.OnAnimationEnd(), a virtual call would reach the subclass's Java override,
				// which comes straight back into the managed override and recurses. The nonvirtual
				// call on ThresholdClass runs the Java class's own body instead; its method ID is
				// looked up on every such call rather than cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onAnimationEnd);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAnimationEnd", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// OnAnimationStart repeats the same pattern: a cached delegate, the handler getter, the n_
		/// entry point and the virtual or nonvirtual dispatch.
		/// </summary>
		static Delegate cb_onAnimationStart;
#pragma warning disable 0169
		static Delegate GetOnAnimationStartHandler ()
		{
			if (cb_onAnimationStart == null)
				cb_onAnimationStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnimationStart);
			return cb_onAnimationStart;
		}

		static void n_OnAnimationStart (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the Java object to its managed wrapper without taking ownership, so an
			// overridden OnAnimationStart runs.
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnimationStart ();
		}
#pragma warning restore 0169

		static IntPtr id_onAnimationStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLayoutListenerAdapter']/method[@name='onAnimationStart' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onAnimationStart", "()V", "GetOnAnimationStartHandler")]
		public virtual unsafe void OnAnimationStart ()
		{
			try {
				if (id_onAnimationStart == IntPtr.Zero)
					id_onAnimationStart = JNIEnv.GetMethodID (class_ref, "onAnimationStart", "()V");

				// The same choice as in OnAnimationEnd: a virtual call for the binding type and a
				// nonvirtual call when a subclass invokes the base method.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onAnimationStart);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAnimationStart", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Java's onClosed reaches n_OnClosed through this delegate, and n_OnClosed forwards the
		/// call to the virtual OnClosed.
		/// </summary>
		static Delegate cb_onClosed;
#pragma warning disable 0169
		static Delegate GetOnClosedHandler ()
		{
			if (cb_onClosed == null)
				cb_onClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnClosed);
			return cb_onClosed;
		}

		static void n_OnClosed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClosed ();
		}
#pragma warning restore 0169

		static IntPtr id_onClosed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLayoutListenerAdapter']/method[@name='onClosed' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onClosed", "()V", "GetOnClosedHandler")]
		public virtual unsafe void OnClosed ()
		{
			try {
				if (id_onClosed == IntPtr.Zero)
					id_onClosed = JNIEnv.GetMethodID (class_ref, "onClosed", "()V");

				// A nonvirtual call is used for subclasses so that a base.OnClosed() call does not
				// loop back into the managed override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onClosed);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClosed", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// OnOpened is wired the same way: the runtime takes this delegate from GetOnOpenedHandler
		/// when a subclass overrides it.
		/// </summary>
		static Delegate cb_onOpened;
#pragma warning disable 0169
		static Delegate GetOnOpenedHandler ()
		{
			if (cb_onOpened == null)
				cb_onOpened = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOpened);
			return cb_onOpened;
		}

		static void n_OnOpened (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOpened ();
		}
#pragma warning restore 0169

		static IntPtr id_onOpened;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLayoutListenerAdapter']/method[@name='onOpened' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onOpened", "()V", "GetOnOpenedHandler")]
		public virtual unsafe void OnOpened ()
		{
			try {
				if (id_onOpened == IntPtr.Zero)
					id_onOpened = JNIEnv.GetMethodID (class_ref, "onOpened", "()V");

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onOpened);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onOpened", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// OnPreClose follows the same delegate, entry point and dispatch pattern.
		/// </summary>
		static Delegate cb_onPreClose;
#pragma warning disable 0169
		static Delegate GetOnPreCloseHandler ()
		{
			if (cb_onPreClose == null)
				cb_onPreClose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPreClose);
			return cb_onPreClose;
		}

		static void n_OnPreClose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPreClose ();
		}
#pragma warning restore 0169

		static IntPtr id_onPreClose;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLayoutListenerAdapter']/method[@name='onPreClose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPreClose", "()V", "GetOnPreCloseHandler")]
		public virtual unsafe void OnPreClose ()
		{
			try {
				if (id_onPreClose == IntPtr.Zero)
					id_onPreClose = JNIEnv.GetMethodID (class_ref, "onPreClose", "()V");

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPreClose);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPreClose", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// OnPreOpen follows the same delegate, entry point and dispatch pattern.
		/// </summary>
		static Delegate cb_onPreOpen;
#pragma warning disable 0169
		static Delegate GetOnPreOpenHandler ()
		{
			if (cb_onPreOpen == null)
				cb_onPreOpen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPreOpen);
			return cb_onPreOpen;
		}

		static void n_OnPreOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLayoutListenerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPreOpen ();
		}
#pragma warning restore 0169

		static IntPtr id_onPreOpen;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLayoutListenerAdapter']/method[@name='onPreOpen' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onPreOpen", "()V", "GetOnPreOpenHandler")]
		public virtual unsafe void OnPreOpen ()
		{
			try {
				if (id_onPreOpen == IntPtr.Zero)
					id_onPreOpen = JNIEnv.GetMethodID (class_ref, "onPreOpen", "()V");

				// A subclass calling base.OnPreOpen() takes the nonvirtual branch, which runs the
				// Java body and avoids recursion.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onPreOpen);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPreOpen", "()V"));
			} finally {
			}
		}

	}

	[global::Android.Runtime.Register ("com/github/brarilio/expandablelayout/ExpandableLayoutListenerAdapter", DoNotGenerateAcw=true)]
	internal partial class ExpandableLayoutListenerAdapterInvoker : ExpandableLayoutListenerAdapter {

		/// <summary>
		/// Concrete subclass that lets a Java object typed as the abstract adapter get a managed
		/// wrapper; it overrides none of the callbacks.
		/// </summary>
		public ExpandableLayoutListenerAdapterInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type keeps GetType() equal to ThresholdType, so callbacks on
		/// a wrapped Java object use plain virtual JNI calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExpandableLayoutListenerAdapterInvoker); }
		}

	}
}
