// Stand-in for Android.Runtime.JNIEnv (Mono.Android): the JNI calls that bindings make directly. No
// Java VM is here: creating an instance hands out a fresh handle, references are the handles
// themselves, and every other call goes nowhere and gives the default of its result type.
namespace Android.Runtime
{
	public static unsafe class JNIEnv
	{
		public static IntPtr NewString (string text) => IntPtr.Zero;

		public static string GetString (IntPtr value, JniHandleOwnership transfer) => null;

		public static IntPtr NewArray<T> (T [] array) => IntPtr.Zero;

		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType) => null;

		public static T [] GetArray<T> (IntPtr array) => null;

		public static void CopyArray<T> (T [] source, IntPtr destination) { }

		public static void CopyArray<T> (IntPtr source, T [] destination) { }

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;

		public static void DeleteGlobalRef (IntPtr jobject) { }

		public static void DeleteLocalRef (IntPtr jobject) { }

		public static IntPtr FindClass (string className) => JniHandles.ClassHandle (className);

		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => JniHandles.IsInstanceOf (jobject, jclass);

		/// <summary>
		/// Walks up to the nearest base type with a registered JNI name, so an instance of an
		/// unregistered subclass reports that ancestor's name, where Android reports the Java class
		/// the instance actually has.
		/// </summary>
		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			for (var type = JniHandles.PeerOf (jobject)?.GetType (); type != null; type = type.BaseType)
				if (JniHandles.JniNameOf (type) is string name)
					return name.Replace ('/', '.');
			return null;
		}

		public static string GetJniName (Type type) => JniHandles.JniNameOf (type) ?? type.FullName.Replace ('.', '/');

		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature) => IntPtr.Zero;

		public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature, JValue* parameters) => JniHandles.NewHandle ();

		public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature, params JValue [] parameters) => JniHandles.NewHandle ();

		public static IntPtr StartCreateInstance (Type type, string constructorSignature, JValue* parameters) => JniHandles.NewHandle ();

		public static IntPtr StartCreateInstance (Type type, string constructorSignature, params JValue [] parameters) => JniHandles.NewHandle ();

		public static void FinishCreateInstance (IntPtr instance, string constructorSignature, JValue* parameters) { }

		public static void FinishCreateInstance (IntPtr instance, string constructorSignature, params JValue [] parameters) { }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parameters) { }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue [] parameters) { }

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => default;

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parameters) => default;

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue [] parameters) => default;

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => default;

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parameters) => default;

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue [] parameters) => default;

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parameters) => IntPtr.Zero;

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue [] parameters) => IntPtr.Zero;
	}
}
