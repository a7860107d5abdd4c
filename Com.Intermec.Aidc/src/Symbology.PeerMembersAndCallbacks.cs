// Completion of the Symbology binding: the glue its partial pieces call and no piece declares.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {
	public partial class Symbology {
		public partial class Codabar {
			/// <summary>
			/// Ties the Codabar wrapper to the Java nested class Symbology$Codabar. InstanceMethods
			/// on it looks up Java methods by a "name.signature" key and calls them on the Java
			/// object behind this instance.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Codabar", typeof (global::Com.Intermec.Aidc.Symbology.Codabar));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Codabar']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				// The key is the Java method name followed by its JNI signature, here one boolean
				// argument and a void return. It has to match the Java declaration exactly for the
				// method lookup to succeed.
				const string __id = "setTransmitCheckDigitEnable.(Z)V";
				// One argument slot on the stack, valid only for the duration of this call, so the
				// call allocates nothing on the heap.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The call is virtual, so an override in a Java subclass of Codabar is the one
				// that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public partial class CodablockF {
			/// <summary>
			/// Callback delegate slots, one per Java method. Each is named after the method plus a
			/// suffix that mirrors its parameters: _Z for a boolean, _I for an int,
			/// _Ljava_lang_String_ for a String, and no suffix when there are none.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_isEnabled;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		}

		public partial class Code39 : global::Java.Lang.Object {
			/// <summary>
			/// Code39 names Java.Lang.Object as its base here. Its slots follow the same naming, so
			/// cb_setLength1_I stands for a Java setLength1 that takes one int, and cb_getLength1
			/// for its parameterless getter.
			/// </summary>
			static Delegate cb_getFullAsciiConversion;
			static Delegate cb_getLength1;
			static Delegate cb_getLength2;
			static Delegate cb_getLength3;
			static Delegate cb_getLengthMode;
			static Delegate cb_getReaderTolerance;
			static Delegate cb_getReadingRange;
			static Delegate cb_getStartCharacter;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_getVerifyCheckDigit;
			static Delegate cb_isTransmitCheckDigitEnabled;
			static Delegate cb_isUnconventionalCode39Enabled;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setFullAsciiConversion_I;
			static Delegate cb_setLength1_I;
			static Delegate cb_setLength2_I;
			static Delegate cb_setLength3_I;
			static Delegate cb_setLengthMode_I;
			static Delegate cb_setReaderTolerance_I;
			static Delegate cb_setReadingRange_I;
			static Delegate cb_setStartCharacter_I;
			static Delegate cb_setStartStopTransmissionEnable_Z;
			static Delegate cb_setTransmitCheckDigitEnable_Z;
			static Delegate cb_setUnconventionalCode39Enable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setVerifyCheckDigit_I;
		}

		public partial class Code93 {
			/// <summary>
			/// For Code93, getLengthMode takes no parameters and setLengthMode takes an int, as the
			/// _I suffix shows.
			/// </summary>
			static Delegate cb_getLengthMode;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setLengthMode_I;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		}

		public partial class EanUpc {
			/// <summary>
			/// EanUpc keeps separate UPC-A and UPC-E slots for code mark and user-defined symbology
			/// id. Boolean options come in is* getter and set*Enable_Z setter pairs.
			/// </summary>
			static Delegate cb_getAddOnDigits;
			static Delegate cb_getUPCACodeMark;
			static Delegate cb_getUPCAUserDefinedSymId;
			static Delegate cb_getUPCECodeMark;
			static Delegate cb_getUPCEUserDefinedSymId;
			static Delegate cb_isAddOn5DigitsEnabled;
			static Delegate cb_isEan13CheckDigitEnabled;
			static Delegate cb_isEan13Enabled;
			static Delegate cb_isEan8CheckDigitEnabled;
			static Delegate cb_isEan8Enabled;
			static Delegate cb_isEan8XmitAsEan13Enabled;
			static Delegate cb_isGtinCompliantEnabled;
			static Delegate cb_isIsbnConversionForEan13Enabled;
			static Delegate cb_isIsmnConversionForEan13Enabled;
			static Delegate cb_isIssnConversionForEan13Enabled;
			static Delegate cb_isUPCACheckDigitEnabled;
			static Delegate cb_isUPCAEnabled;
			static Delegate cb_isUPCANumberSystemTransmissionEnabled;
			static Delegate cb_isUPCAXmitAsEan13Enabled;
			static Delegate cb_isUPCE1Enabled;
			static Delegate cb_isUPCECheckDigitEnabled;
			static Delegate cb_isUPCEEnabled;
			static Delegate cb_isUPCENumberSystemTransmissionEnabled;
			static Delegate cb_isUPCEXmitAsUPCAEnabled;
			static Delegate cb_setAddOn2DigitsEnable_Z;
			static Delegate cb_setAddOn5DigitsEnable_Z;
			static Delegate cb_setAddOnDigits_I;
			static Delegate cb_setEan13CheckDigitEnable_Z;
			static Delegate cb_setEan13Enable_Z;
			static Delegate cb_setEan8CheckDigitEnable_Z;
			static Delegate cb_setEan8Enable_Z;
			static Delegate cb_setEan8XmitAsEan13Enable_Z;
			static Delegate cb_setGtinCompliantEnable_Z;
			static Delegate cb_setIsbnConversionForEan13Enable_Z;
			static Delegate cb_setIsmnConversionForEan13Enable_Z;
			static Delegate cb_setIssnConversionForEan13Enable_Z;
			static Delegate cb_setUPCACheckDigitEnable_Z;
			static Delegate cb_setUPCACodeMark_Ljava_lang_String_;
			static Delegate cb_setUPCAEnable_Z;
			static Delegate cb_setUPCANumberSystemTransmissionEnable_Z;
			static Delegate cb_setUPCAUserDefinedSymId_Ljava_lang_String_;
			static Delegate cb_setUPCAXmitAsEan13Enable_Z;
			static Delegate cb_setUPCE1Enable_Z;
			static Delegate cb_setUPCECheckDigitEnable_Z;
			static Delegate cb_setUPCECodeMark_Ljava_lang_String_;
			static Delegate cb_setUPCEEnable_Z;
			static Delegate cb_setUPCENumberSystemTransmissionEnable_Z;
			static Delegate cb_setUPCEUserDefinedSymId_Ljava_lang_String_;
			static Delegate cb_setUPCEXmitAsUPCAEnable_Z;
		}

		public partial class Interleaved2Of5 {
			/// <summary>
			/// Peer members for Symbology$Interleaved2Of5, used by the UserDefinedSymbologyId
			/// getter below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Interleaved2Of5", typeof (global::Com.Intermec.Aidc.Symbology.Interleaved2Of5));

			/// <summary>
			/// Entry point Java calls with its JNIEnv pointer and a handle to its own object.
			/// GetObject returns the managed peer for that handle, and DoNotTransfer leaves the
			/// handle owned by the caller.
			/// </summary>
			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Interleaved2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Interleaved2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the virtual property, so a managed override supplies the value. Java
				// receives a new Java string made from it.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			/// <summary>
			/// The getter asks the Java object on every read; no value is kept on the managed side.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Interleaved2Of5']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					// The method has no arguments, so the argument pointer is null. The result
					// comes back as a local object reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString release that local reference after copying
					// the text into a managed string, so repeated reads do not pile up references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		public partial class JapanPost {
			/// <summary>
			/// JapanPost has getter and setter slots for code mark, enable, check-digit
			/// transmission and symbology id.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_isEnabled;
			static Delegate cb_isTransmitCheckDigitEnabled;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setTransmitCheckDigitEnable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		}

		public partial class Matrix2Of5 {
			/// <summary>
			/// Peer members for Symbology$Matrix2Of5, used by SetStartStopTransmit.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Matrix2Of5", typeof (global::Com.Intermec.Aidc.Symbology.Matrix2Of5));

			/// <summary>
			/// Java-to-managed entry for setStartStopTransmit(int). The int needs no conversion and
			/// goes straight to the virtual method.
			/// </summary>
			static void n_SetStartStopTransmit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Matrix2Of5 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Matrix2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The call is virtual, so a managed override handles it when one exists.
				__this.SetStartStopTransmit (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Matrix2Of5']/method[@name='setStartStopTransmit' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStartStopTransmit", "(I)V", "GetSetStartStopTransmit_IHandler")]
			public virtual unsafe void SetStartStopTransmit (int p0)
			{
				// Signature (I)V means one int argument and a void return.
				const string __id = "setStartStopTransmit.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public partial class MicroPdf417 {
			/// <summary>
			/// MicroPdf417 has setter slots only: two taking a boolean and one taking a String.
			/// </summary>
			static Delegate cb_setEnable_Z;
			static Delegate cb_setMicroPDFCode128EmulationEnable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		}

		public partial class Planet : global::Java.Lang.Object {
			/// <summary>
			/// Planet also names Java.Lang.Object as its base here.
			/// </summary>
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_isEnabled;
			static Delegate cb_isTransmitCheckDigitEnabled;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setTransmitCheckDigitEnable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		}

		public partial class Plessey {
			/// <summary>
			/// Peer members for Symbology$Plessey, used by its SetTransmitCheckDigitEnable.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Plessey", typeof (global::Com.Intermec.Aidc.Symbology.Plessey));

			/// <summary>
			/// The Java boolean arrives already as a managed bool.
			/// </summary>
			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Plessey __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Plessey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetTransmitCheckDigitEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Plessey']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				// This is the same key as Codabar's setter. Each class resolves it against its own
				// Java class through its own _members.
				const string __id = "setTransmitCheckDigitEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		public partial class QrCode {
			/// <summary>
			/// QrCode's setReverseVideo takes an int, while its structured-append settings take
			/// booleans.
			/// </summary>
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setReverseVideo_I;
			static Delegate cb_setStructuredAppendEnable_Z;
			static Delegate cb_setStructuredAppendHeaderTransmissionEnable_Z;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
		}

		public partial class Standard2Of5 {
			/// <summary>
			/// Standard2Of5 gets only its peer members here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Standard2Of5", typeof (global::Com.Intermec.Aidc.Symbology.Standard2Of5));
		}

		public partial class Tlc39 {
			/// <summary>
			/// Peer members for Symbology$Tlc39, used by both CodeMark accessors.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Tlc39", typeof (global::Com.Intermec.Aidc.Symbology.Tlc39));

			/// <summary>
			/// The String argument arrives as a JNI handle, not as a managed string.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Tlc39 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Tlc39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer is used because the handle belongs to the Java caller; GetString
				// only copies the text.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning runs the virtual setter below, which sends the value back to Java
				// unless it is overridden.
				__this.CodeMark = p0;
			}

			public virtual unsafe string CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Tlc39']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same ownership handoff as the Interleaved2Of5 getter: the local reference is
					// released once the text is copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Tlc39']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// Creates a Java string local reference that this setter owns and must delete.
					IntPtr native_value = JNIEnv.NewString (value);
					// The finally block deletes the reference even when the Java call throws, so a
					// failed call does not leak local references.
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The handle is passed as the single object argument that matches
						// Ljava/lang/String;.
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}
	}
}
