// Stand-in of Java.Interop (Android host not available here): the JNI peer layer the binding folders call; there is no JVM, so calls do nothing.
using System;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }

    public enum JniObjectReferenceType
    {
        Invalid
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        public JniArgumentValue(bool value) { }
        public JniArgumentValue(char value) { }
        public JniArgumentValue(int value) { }
        public JniArgumentValue(long value) { }
        public JniArgumentValue(double value) { }
        public JniArgumentValue(IntPtr value) { }
    }

    // The real API takes JniArgumentValue*; this class lets generated members that are not unsafe pass `null`.
    public sealed unsafe class JniArgs
    {
        public readonly JniArgumentValue* Pointer;

        JniArgs(JniArgumentValue* p)
        {
            Pointer = p;
        }

        public static implicit operator JniArgs(JniArgumentValue* p) => p == null ? null : new JniArgs(p);
    }

    public sealed class JniType
    {
        public JniObjectReference PeerReference { get; }
    }

    public sealed class JniInstanceMethods
    {
        /// <summary>
        /// No Java object is created and an empty default reference comes back, where Java.Interop
        /// calls the Java constructor through JNI.
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgs parameters) => default;
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgs parameters) { }
        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) { }
        /// <summary>
        /// The invoke methods here call no Java and give the type's default (false, 0, an empty
        /// reference), where Java.Interop runs the Java method and returns its result.
        /// </summary>
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => false;
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgs parameters) => 0;
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => default;
    }

    public sealed class JniStaticMethods
    {
        public void InvokeVoidMethod(string encodedMember, JniArgs parameters) { }
        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgs parameters) => default;
    }

    public sealed class JniInstanceFields
    {
        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
        public char GetCharValue(string encodedMember, IJavaPeerable self) => default;
        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
        public void SetValue(string encodedMember, IJavaPeerable self, char value) { }
    }

    public sealed class JniStaticFields
    {
        public JniObjectReference GetObjectValue(string encodedMember) => default;
    }

    public class JniPeerMembers
    {
        /// <summary>
        /// The Java type name is ignored here, unlike Java.Interop, which keeps it as
        /// JniPeerTypeName to find the Java class through JNI.
        /// </summary>
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            ManagedPeerType = managedPeerType;
        }

        public JniType JniPeerType { get; } = new JniType();
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods();
        public JniStaticMethods StaticMethods { get; } = new JniStaticMethods();
        public JniInstanceFields InstanceFields { get; } = new JniInstanceFields();
        public JniStaticFields StaticFields { get; } = new JniStaticFields();
    }

    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }
        public static string LookupTypeMapping(string[] mappings, string javaType) => null;
    }
}

// Normally emitted by the binding generator once per assembly; no binding file declares them.
public delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr klass);
public delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr klass);
public delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);
public delegate void _JniMarshal_PPI_V(IntPtr jnienv, IntPtr klass, int p0);
public delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate void _JniMarshal_PPZ_V(IntPtr jnienv, IntPtr klass, bool p0);
