/*
 * Exposes the Java nested Fid class of the limited GS1 DataBar symbology to managed code as three
 * signed-byte constants, plus the peer plumbing every binding type needs. The constants are C#
 * const values, so they are compiled into calling assemblies and reading them needs no Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']"
		public partial class Gs1DataBarLimited : global::Java.Lang.Object {
			/// <summary>
			/// Peer-member table for the enclosing class, keyed by its JNI name, where $ marks
			/// nesting.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Gs1DataBarLimited", typeof (global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited));


			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1DataBarLimited$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object {
				// Metadata.xml XPath constant reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 65;
				// Metadata.xml XPath constant reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 73;
				// Metadata.xml XPath constant reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = -63;
				/// <summary>
				/// Binds the JNI name of Fid to this managed type; every JNI lookup below goes
				/// through it.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Gs1DataBarLimited$Fid", typeof (global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited.Fid));

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Together with ThresholdType, tells the base class which Java class and managed
				/// type mark this binding's boundary.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java object; transfer says whether this wrapper takes over the
				/// handle.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}

		}
	}
}
