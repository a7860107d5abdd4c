/*
 * Declares the .NET side of the Java interface
 * com/github/brarilio/expandablelayout/ExpandableLayout so managed code can call it through JNI,
 * with warning 1591 turned off because the members carry no XML doc comments. Each Register
 * attribute pairs a Java method name and JNI signature with a handler getter named before the
 * colon, found on the assembly-qualified invoker type after it. Collapse, Expand and Toggle each
 * come as a no-argument form and a form taking a long and an ITimeInterpolator. SetListener takes
 * an IExpandableLayoutListener, the companion interface.
 */
#pragma warning disable 1591

namespace Com.Github.Brarilio.Expandablelayout {
	/// <summary>
	/// The slash-separated Java type name is what the runtime matches; the third argument names the
	/// invoker class that wraps a Java object implementing this interface for managed callers.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/brarilio/expandablelayout/ExpandableLayout", "", "Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker")]
	public interface IExpandableLayout : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// One property is backed by two Java methods: isExpanded, signature ()Z, returns a
		/// boolean, and setExpanded, signature (Z)V, takes a boolean and returns nothing.
		/// </summary>
		bool Expanded {
			[global::Android.Runtime.Register ("isExpanded", "()Z", "GetIsExpandedHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")] get;
			[global::Android.Runtime.Register ("setExpanded", "(Z)V", "GetSetExpanded_ZHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")] set;
		}

		[global::Android.Runtime.Register ("collapse", "()V", "GetCollapseHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void Collapse ();

		/// <summary>
		/// The signature (JLandroid/animation/TimeInterpolator;)V means a Java long then a
		/// TimeInterpolator, matching p0 and p1 here; the two-argument Expand and Toggle use the
		/// same signature.
		/// </summary>
		[global::Android.Runtime.Register ("collapse", "(JLandroid/animation/TimeInterpolator;)V", "GetCollapse_JLandroid_animation_TimeInterpolator_Handler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void Collapse (long p0, global::Android.Animation.ITimeInterpolator p1);

		[global::Android.Runtime.Register ("expand", "()V", "GetExpandHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void Expand ();

		[global::Android.Runtime.Register ("expand", "(JLandroid/animation/TimeInterpolator;)V", "GetExpand_JLandroid_animation_TimeInterpolator_Handler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void Expand (long p0, global::Android.Animation.ITimeInterpolator p1);

		/// <summary>
		/// (I)V maps p0 to a Java int, unlike the long taken by the two-argument overloads.
		/// </summary>
		[global::Android.Runtime.Register ("setDuration", "(I)V", "GetSetDuration_IHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void SetDuration (int p0);

		[global::Android.Runtime.Register ("setInterpolator", "(Landroid/animation/TimeInterpolator;)V", "GetSetInterpolator_Landroid_animation_TimeInterpolator_Handler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void SetInterpolator (global::Android.Animation.ITimeInterpolator p0);

		/// <summary>
		/// The argument crosses to Java as the type registered by IExpandableLayoutListener.
		/// </summary>
		[global::Android.Runtime.Register ("setListener", "(Lcom/github/brarilio/expandablelayout/ExpandableLayoutListener;)V", "GetSetListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_Handler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void SetListener (global::Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListener p0);

		[global::Android.Runtime.Register ("toggle", "()V", "GetToggleHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void Toggle ();

		[global::Android.Runtime.Register ("toggle", "(JLandroid/animation/TimeInterpolator;)V", "GetToggle_JLandroid_animation_TimeInterpolator_Handler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker, Naxam.ExpandableLayout.Droid")]
		void Toggle (long p0, global::Android.Animation.ITimeInterpolator p1);

	}
}
