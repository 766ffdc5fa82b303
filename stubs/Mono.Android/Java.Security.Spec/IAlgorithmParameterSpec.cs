// Stand-in for Java.Security.Spec.IAlgorithmParameterSpec (Mono.Android).
using Android.Runtime;

namespace Java.Security.Spec
{
	/// <summary>
	/// Unlike Mono.Android, this interface does not extend IJavaPeerable.
	/// </summary>
	[Register ("java/security/spec/AlgorithmParameterSpec", "", "Java.Security.Spec.IAlgorithmParameterSpecInvoker")]
	public interface IAlgorithmParameterSpec : IJavaObject
	{
	}
}
