// Stand-in for Java.Net.URL (Mono.Android): the peer of java.net.URL.
using Android.Runtime;
using Java.Interop;

namespace Java.Net
{
	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed class URL : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/net/URL", typeof (URL));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected URL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly System.Uri uri;

		public URL (string spec)
		{
			if (!System.Uri.TryCreate (spec, UriKind.Absolute, out uri))
				throw new MalformedURLException ("no protocol: " + spec);
		}

		public override string ToString () => uri?.ToString () ?? base.ToString ();

		/// <summary>The resource's content: a file, or the body of an HTTP GET.</summary>
		public Stream OpenStream ()
		{
			if (uri.IsFile)
				return System.IO.File.OpenRead (uri.LocalPath);
			try {
				using var client = new System.Net.Http.HttpClient ();
				// The whole body is read into memory before returning, unlike Java, whose stream
				// reads from the connection as data arrives.
				var bytes = client.GetByteArrayAsync (uri).GetAwaiter ().GetResult ();
				return new MemoryStream (bytes);
			} catch (System.Net.Http.HttpRequestException e) {
				throw new Java.IO.IOException (e.Message);
			}
		}
	}
}
