// Stand-in for Android.Content.ContextWrapper (Mono.Android): a context that hands what it is asked to
// the base context it was given, where it has one.
using Android.Content.Res;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/content/ContextWrapper", typeof (ContextWrapper));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ContextWrapper (Context @base)
		{
			BaseContext = @base;
		}

		public Context BaseContext { get; private set; }

		/// <summary>
		/// Replaces an earlier base here, while Android throws if a base is already set.
		/// </summary>
		protected virtual void AttachBaseContext (Context @base) => BaseContext = @base;

		internal void Attach (Context @base) => AttachBaseContext (@base);

		/// <summary>
		/// Only a few members reach the base here, unlike Android's wrapper, which forwards every
		/// call.
		/// </summary>
		public override Resources Resources => BaseContext?.Resources ?? base.Resources;

		public override string PackageName => BaseContext?.PackageName ?? base.PackageName;

		public override Context ApplicationContext => BaseContext?.ApplicationContext ?? base.ApplicationContext;
	}
}
