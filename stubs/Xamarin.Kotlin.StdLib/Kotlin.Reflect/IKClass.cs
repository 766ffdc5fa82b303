// Stand-in for Kotlin.Reflect.IKClass (Xamarin.Kotlin.StdLib): the binding of kotlin.reflect.KClass;
// bindings name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Reflect
{
	[Register ("kotlin/reflect/KClass", "", "Kotlin.Reflect.IKClassInvoker")]
	public interface IKClass : IJavaObject, IJavaPeerable
	{
	}

	[Register ("kotlin/reflect/KClass", DoNotGenerateAcw = true)]
	internal sealed class IKClassInvoker : Java.Lang.Object, IKClass
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("kotlin/reflect/KClass", typeof (IKClassInvoker));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override Type ThresholdType => _members.ManagedPeerType;

		public IKClassInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
