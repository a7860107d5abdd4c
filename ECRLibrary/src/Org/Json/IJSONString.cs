#pragma warning disable CS0108
namespace Org.Json {
	/// <summary>
	/// <para>The <c> JSONString</c> interface allows a <c> toJSONString()</c> method so that a class can change the behavior of <c> JSONObject.toString()</c> , <c> JSONArray.toString()</c> , and <c> JSONWriter.value(</c> Object<c>)</c> . </para>
	/// </summary>
	/// <java-name>
	/// org/json/JSONString
	/// </java-name>
	[global::Android.Runtime.Register ("org/json/JSONString", "", "Org.Json.IJSONStringInvoker")]
	public interface IJSONString : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		/// <java-name>
		/// toJSONString
		/// </java-name>
		[global::Android.Runtime.Register ("toJSONString", "()Ljava/lang/String;", "GetToJSONStringHandler:Org.Json.IJSONStringInvoker, ECRLibrary")]
		string ToJSONString ();
	}
}
