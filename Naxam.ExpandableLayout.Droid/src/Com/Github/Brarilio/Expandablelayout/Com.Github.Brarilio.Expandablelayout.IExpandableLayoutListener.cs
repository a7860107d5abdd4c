/*
 * Declares the .NET side of the Java interface
 * com/github/brarilio/expandablelayout/ExpandableLayoutListener, the type accepted by
 * IExpandableLayout.SetListener. Each of its six callbacks is registered against a handler getter
 * on IExpandableLayoutListenerInvoker in the Naxam.ExpandableLayout.Droid assembly.
 */
#pragma warning disable 1591

namespace Com.Github.Brarilio.Expandablelayout {
	[global::Android.Runtime.Register ("com/github/brarilio/expandablelayout/ExpandableLayoutListener", "", "Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker")]
	public interface IExpandableLayoutListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// Every callback here has the signature ()V, taking no arguments and returning nothing, so
		/// the call carries no layout state; an implementation that needs it must read it from the
		/// layout, such as its Expanded property.
		/// </summary>
		[global::Android.Runtime.Register ("onAnimationEnd", "()V", "GetOnAnimationEndHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, Naxam.ExpandableLayout.Droid")]
		void OnAnimationEnd ();

		[global::Android.Runtime.Register ("onAnimationStart", "()V", "GetOnAnimationStartHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, Naxam.ExpandableLayout.Droid")]
		void OnAnimationStart ();

		[global::Android.Runtime.Register ("onClosed", "()V", "GetOnClosedHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, Naxam.ExpandableLayout.Droid")]
		void OnClosed ();

		[global::Android.Runtime.Register ("onOpened", "()V", "GetOnOpenedHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, Naxam.ExpandableLayout.Droid")]
		void OnOpened ();

		[global::Android.Runtime.Register ("onPreClose", "()V", "GetOnPreCloseHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, Naxam.ExpandableLayout.Droid")]
		void OnPreClose ();

		[global::Android.Runtime.Register ("onPreOpen", "()V", "GetOnPreOpenHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, Naxam.ExpandableLayout.Droid")]
		void OnPreOpen ();

	}
}
