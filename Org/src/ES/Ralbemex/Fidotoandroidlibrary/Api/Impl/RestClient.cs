/*
 * Binds the Java RestClient and its nested TokenType enum as managed peers, neither of which
 * exposes any callable member. Both classes follow the same pattern, each with its own static
 * member table that lookups are keyed to. Instances of both come only from the runtime wrapping
 * Java objects that already exist, so managed code can hold and pass them but cannot create them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Impl {
	/// <summary>
	/// The HTTP client of the FIDO library, which calls the server with a token of some TokenType.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api.impl']/class[@name='RestClient']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/api/impl/RestClient", DoNotGenerateAcw=true)]
	public partial class RestClient : global::Java.Lang.Object {
		/// <summary>
		/// The member table for the outer class; the nested enum has a separate one under its own
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/impl/RestClient", typeof (RestClient));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Builds a peer only around a Java object that already exists.
		/// </summary>
		protected RestClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The kind of token that the client sends to the server.
		/// </summary>
		[Register ("es/ralbemex/fidotoandroidlibrary/api/impl/RestClient$TokenType", DoNotGenerateAcw = true)]
		public sealed class TokenType : global::Java.Lang.Enum {
			/// <summary>
			/// The $ in the name is how JNI names a nested Java class, so this table binds to
			/// RestClient$TokenType rather than to RestClient.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/impl/RestClient$TokenType", typeof (TokenType));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Makes lookups on an enum value go through the enum's own table rather than
				// RestClient's.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// With ThresholdClass, lets the runtime recognise a TokenType peer.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so managed code outside the assembly cannot make new values; peers only
			/// wrap Java enum constants that already exist.
			/// </summary>
			internal TokenType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
