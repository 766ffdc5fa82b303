/*
 * Wraps a Java object of the registered class so C# code can construct it, read and write its
 * pktDec field, and call getCBlkInfo, getCodeBlock, getNumTileParts, nextTile and setTile, each of
 * which forwards across JNI to the Java object. The class declares only static fields, namely the
 * shared member table and the cached callback delegates, so all other state lives on the Java side
 * behind the peer handle. Every call resolves its Java member through the static _members table,
 * keyed by the name-and-signature string in each __id. For each overridable method, a static n_
 * callback and a lazily cached delegate let a call made from Java reach a C# override. Object
 * arguments cross JNI as raw handles, so each outgoing call keeps its managed arguments alive
 * until the JNI call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/FileBitstreamReaderAgent", DoNotGenerateAcw=true)]
	public class FileBitstreamReaderAgent : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.BitstreamReaderAgent, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.IStdEntropyCoderOptions, IProgressionType {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='pktDec']"
		[Register ("pktDec")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.PktDecoder PktDec {
			// Reads the Java object field through JNI and wraps the returned local reference in a
			// managed peer of the field's type; a null Java field comes back as null.
			get {
				// The id is the Java field name followed by its JNI type descriptor; both must
				// match the Java class exactly or the field lookup fails at run time.
				const string __id = "pktDec.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/PktDecoder;";
			// The result is a JNI local reference that this getter owns, which is why the next
			// line takes ownership of it rather than leaving it open.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference to the wrapper lookup, which releases
				// it once it has found or created the managed peer, so repeated reads do not pile
				// up local references.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.PktDecoder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				// Same name-and-descriptor id as the getter, so both accessors resolve the same
				// Java field.
				const string __id = "pktDec.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/PktDecoder;";
				// A fresh local reference is made for the value so the field store has a handle it
				// can pass to JNI without touching the managed object's own reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores the handle into the Java field; the Java object then holds its own
					// reference, so the temporary local one is no longer needed afterwards.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally releases the temporary local reference even if the field
					// store throws, so a failed write does not leak a JNI local slot.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the inherited class_ref so code in this assembly gets the JNI class handle of this
		/// Java class, not of the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle comes from the peer type cached in _members, so no new class lookup
				// is made on each access.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and editor completion; the base Java.Lang.Object machinery
		/// reads this to reach the member table for this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static table, so every instance resolves fields and methods
			// through the same cached ids.
			get { return _members; }
		}

		/// <summary>
		/// Hidden from tools; tells the base object machinery which Java class this binding layer
		/// stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same class handle as class_ref, taken from the cached peer type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from tools; pairs with ThresholdClass by naming the managed type that this
		/// binding layer stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof passed when _members was built, so it stays this class
			// even for a subclass instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists, for example when GetObject
		/// needs a managed peer for an instance created on the Java side; transfer states who owns
		/// javaReference.
		/// </summary>
		protected FileBitstreamReaderAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The signature string lists the six Java parameter types in order and must match both the
		/// Java constructor and the argument array built below.
		/// </summary>
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;ZLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/HeaderInfo;)V", "")]
		public unsafe FileBitstreamReaderAgent (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder hd, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO ehs, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs decSpec, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl, bool cdstrInfo, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.HeaderInfo hi) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same constructor signature as in the Register attribute, used to look up the Java
			// constructor at run time.
			const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;ZLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/HeaderInfo;)V";

			// A non-zero handle means the Java object already exists and was bound to this peer
			// before this body ran, so creating a second Java object here would orphan one of
			// them.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocation and construction are split into two calls so the handle can be bound to
			// this instance between them.
			try {
				// Six slots, one per Java constructor parameter in signature order; the block
				// lives on the stack and is gone once the constructor returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// A null managed argument is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((hd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hd).Handle);
				// Parameter typed as the IRandomAccessIO interface but passed by casting to
				// Java.Lang.Object, so the argument must be backed by a Java object or the cast
				// throws.
				__args [1] = new JniArgumentValue ((ehs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ehs).Handle);
				// Same null-to-zero rule as the other object arguments.
				__args [2] = new JniArgumentValue ((decSpec == null) ? IntPtr.Zero : ((global::Java.Lang.Object) decSpec).Handle);
				// Same null-to-zero rule as the other object arguments.
				__args [3] = new JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				// Passed as a JNI boolean, matching the Z in the constructor signature.
				__args [4] = new JniArgumentValue (cdstrInfo);
				// Last slot, matching the final HeaderInfo parameter in the signature.
				__args [5] = new JniArgumentValue ((hi == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hi).Handle);
				// Passing the runtime type lets a managed subclass allocate an object of its own
				// registered Java class instead of this one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound to this peer before the Java constructor runs, so any Java
				// virtual calls made during construction that reach a managed override find this
				// instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments when it was not already run
				// during allocation.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The argument array holds only raw handles, so these calls keep the managed
				// wrappers, and thus their Java references, alive until the JNI calls above have
				// finished.
				global::System.GC.KeepAlive (hd);
				global::System.GC.KeepAlive (ehs);
				global::System.GC.KeepAlive (decSpec);
				global::System.GC.KeepAlive (pl);
				global::System.GC.KeepAlive (hi);
			}
		}

		/// <summary>
		/// Built once per class, this table caches the Java class and the field and method ids
		/// looked up through the __id strings in this file; every member here depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/FileBitstreamReaderAgent", typeof (FileBitstreamReaderAgent));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/method[@name='getCBlkInfo' and count(parameter)=0]"
		[Register ("getCBlkInfo", "()[[[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;", "GetGetCBlkInfoHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][][] GetCBlkInfo ()
		{
			// The return descriptor is a five-level array of CBlkInfo, so the managed result is a
			// five-level jagged array.
			const string __id = "getCBlkInfo.()[[[[[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/CBlkInfo;";
			try {


				// Passes null because the Java method takes no arguments. When the runtime type is
				// a managed subclass, the call is made non-virtually, so an override that calls
				// base.GetCBlkInfo reaches the Java method instead of looping back through
				// n_GetCBlkInfo.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java array into managed arrays, taking the element type of
				// the outer level, which is four levels deep. TransferLocalRef frees the returned
				// local reference, and the cast is needed because GetArray returns a general
				// array.
				return (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][][]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.CBlkInfo[][][][]));
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate handed to JNI for this method; keeping it in a static field keeps it
		/// reachable while Java can still call through it.
		/// </summary>
		static Delegate cb_getCBlkInfo;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute, so the runtime calls this when it registers native
		/// methods for a managed subclass that overrides GetCBlkInfo.
		/// </summary>
		static Delegate GetGetCBlkInfoHandler ()
		{
			// Created on the first request only; later requests reuse the same delegate.
			if (cb_getCBlkInfo == null)
				cb_getCBlkInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCBlkInfo);
			return cb_getCBlkInfo;
		}

		/// <summary>
		/// Entry point from Java into a C# override; native__this is the Java object the call was
		/// made on.
		/// </summary>
		static IntPtr n_GetCBlkInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the caller's JNI frame; this only
			// finds or creates the managed peer for it.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method, which may be an override, and turns the managed jagged
			// array back into a new Java array for the caller.
			return JNIEnv.NewArray (__this.GetCBlkInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/method[@name='getCodeBlock' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis.SubbandSyn'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.decoder.DecLyrdCBlk']]"
		[Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;IILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;", "GetGetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_Handler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, int fl, int nl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk ccb)
		{
			// The descriptor shows three ints, a SubbandSyn, two ints and a DecLyrdCBlk, returning
			// a DecLyrdCBlk; the argument array below follows that order.
			const string __id = "getCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;IILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;";
			// The finally block keeps the two object arguments alive; the five int arguments need
			// no such care.
			try {
				// Seven slots, in the same order as the Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				// c, m and n are passed as plain JNI ints with no range check on this side.
				__args [0] = new JniArgumentValue (c);
				__args [1] = new JniArgumentValue (m);
				__args [2] = new JniArgumentValue (n);
				// A null sb reaches Java as null.
				__args [3] = new JniArgumentValue ((sb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
				// fl and nl go in the fifth and sixth slots, as in the Java signature.
				__args [4] = new JniArgumentValue (fl);
				__args [5] = new JniArgumentValue (nl);
				// A null ccb reaches Java as null.
				__args [6] = new JniArgumentValue ((ccb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ccb).Handle);
				// Virtual or non-virtual dispatch is chosen in the same way as for GetCBlkInfo, so
				// a C# override can call the base method without re-entering itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is owned here and released after the managed peer
				// is found or created; a null Java result becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The raw handles of sb and ccb are in the argument block, so their wrappers must
				// stay alive until the JNI call has returned.
				global::System.GC.KeepAlive (sb);
				global::System.GC.KeepAlive (ccb);
			}
		}

		/// <summary>
		/// Caches the callback delegate for getCodeBlock so it stays reachable while Java holds it.
		/// </summary>
		static Delegate cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute above GetCodeBlock; called when a managed subclass
		/// overriding GetCodeBlock has its native methods registered.
		/// </summary>
		static Delegate GetGetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_Handler ()
		{
			// Built on the first request only and reused afterwards.
			if (cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ == null)
				cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILIIL_L) n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_);
			return cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_;
		}

		/// <summary>
		/// Java-to-C# entry for getCodeBlock; primitive arguments arrive as they are, and object
		/// arguments arrive as raw references.
		/// </summary>
		static IntPtr n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_ (IntPtr jnienv, IntPtr native__this, int c, int m, int n, IntPtr native_sb, int fl, int nl, IntPtr native_ccb)
		{
			// Finds the managed peer for the Java object without taking ownership of the caller's
			// reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero reference yields null, so a null Java argument reaches the C# method as null.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? sb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (native_sb, JniHandleOwnership.DoNotTransfer);
			// Same lookup as for sb, again without taking ownership.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk? ccb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk> (native_ccb, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence nullable warnings, so null arguments still
			// pass through. The result is turned into a new local reference that is returned to
			// Java.
			return JNIEnv.ToLocalJniHandle (__this.GetCodeBlock (c, m, n, sb!, fl, nl, ccb!));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/method[@name='getNumTileParts' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getNumTileParts", "(I)I", "GetGetNumTileParts_IHandler")]
		public virtual unsafe int GetNumTileParts (int t)
		{
			// Takes one int and returns an int, so neither direction needs object marshaling.
			const string __id = "getNumTileParts.(I)I";
			try {
				// One slot, holding the tile index t.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (t);
				// Dispatches like the other wrappers: virtually, unless the runtime type is a
				// managed subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				// The JNI int result is returned unchanged.
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for getNumTileParts.
		/// </summary>
		static Delegate cb_getNumTileParts_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it on the first call.
		/// </summary>
		static Delegate GetGetNumTileParts_IHandler ()
		{
			// Lazy creation; later calls reuse the same delegate.
			if (cb_getNumTileParts_I == null)
				cb_getNumTileParts_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNumTileParts_I);
			return cb_getNumTileParts_I;
		}

		/// <summary>
		/// Java-to-C# entry for getNumTileParts; the int argument and result need no conversion.
		/// </summary>
		static int n_GetNumTileParts_I (IntPtr jnienv, IntPtr native__this, int t)
		{
			// Finds the managed peer for the caller's Java object without owning the reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a C# override answers the Java caller.
			return __this.GetNumTileParts (t);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/method[@name='nextTile' and count(parameter)=0]"
		[Register ("nextTile", "()V", "GetNextTileHandler")]
		public override unsafe void NextTile ()
		{
			// No arguments and no result, so only the id is needed.
			const string __id = "nextTile.()V";
			try {
				// Passes null for the argument block because nextTile takes no parameters; any
				// Java exception is turned into a managed exception by the invoke call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for nextTile.
		/// </summary>
		static Delegate cb_nextTile;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it on the first call.
		/// </summary>
		static Delegate GetNextTileHandler ()
		{
			// Created on the first request only.
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Java-to-C# entry for nextTile.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking ownership of the caller's reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the possibly overridden NextTile.
			__this.NextTile ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/method[@name='setTile' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setTile", "(II)V", "GetSetTile_IIHandler")]
		public override unsafe void SetTile (int x, int y)
		{
			// Takes two ints, x then y, and returns nothing.
			const string __id = "setTile.(II)V";
			try {
				// Two slots, in Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// x goes in the first slot and y in the second; swapping them would call the Java
				// method with the two values reversed.
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				// Dispatched like the other void calls; the values go to Java without any range
				// check here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate cache for setTile.
		/// </summary>
		static Delegate cb_setTile_II;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it on the first call.
		/// </summary>
		static Delegate GetSetTile_IIHandler ()
		{
			// Created on the first request only.
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Java-to-C# entry for setTile; both ints are passed straight through.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			// Finds the managed peer without taking ownership of the caller's reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.FileBitstreamReaderAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the possibly overridden SetTile with the same x and y.
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds, as C# constants, the values of the constant fields visible on this Java class
		/// through the interfaces it implements. Because they are compile-time constants, they are
		/// copied into calling code when it is built and are never read from Java at run time.
		/// Short-typed entries keep the sign that their Java short values have.
		/// </summary>
		public static class InterfaceConsts {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='COC']"
			[Register ("COC")]
			public const short Coc = (short) -173;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='COD']"
			[Register ("COD")]
			public const short Cod = (short) -174;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='COM']"
			[Register ("COM")]
			public const short Com = (short) -156;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='CRG']"
			[Register ("CRG")]
			public const short Crg = (short) -157;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='EOC']"
			[Register ("EOC")]
			public const short Eoc = (short) -39;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='EPH']"
			[Register ("EPH")]
			public const short Eph = (short) -110;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='EPH_LENGTH']"
			[Register ("EPH_LENGTH")]
			public const short EphLength = (short) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='ERS_SEG_SYMBOLS']"
			[Register ("ERS_SEG_SYMBOLS")]
			public const int ErsSegSymbols = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='ERS_SOP']"
			[Register ("ERS_SOP")]
			public const int ErsSop = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='MAX_COMP_BITDEPTH']"
			[Register ("MAX_COMP_BITDEPTH")]
			public const int MaxCompBitdepth = (int) 38;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='MAX_LPPM']"
			[Register ("MAX_LPPM")]
			public const int MaxLppm = (int) 65535;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='MAX_LPPT']"
			[Register ("MAX_LPPT")]
			public const int MaxLppt = (int) 65535;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='PLM']"
			[Register ("PLM")]
			public const short Plm = (short) -169;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='PLT']"
			[Register ("PLT")]
			public const short Plt = (short) -168;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='POC']"
			[Register ("POC")]
			public const short Poc = (short) -161;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='PPM']"
			[Register ("PPM")]
			public const short Ppm = (short) -160;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='PPT']"
			[Register ("PPT")]
			public const short Ppt = (short) -159;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='PRECINCT_PARTITION_DEF_SIZE']"
			[Register ("PRECINCT_PARTITION_DEF_SIZE")]
			public const int PrecinctPartitionDefSize = (int) 65535;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='QCC']"
			[Register ("QCC")]
			public const short Qcc = (short) -163;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='QCD']"
			[Register ("QCD")]
			public const short Qcd = (short) -164;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='RCOM_GEN_USE']"
			[Register ("RCOM_GEN_USE")]
			public const short RcomGenUse = (short) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='RGN']"
			[Register ("RGN")]
			public const short Rgn = (short) -162;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='RSIZ_BASELINE']"
			[Register ("RSIZ_BASELINE")]
			public const int RsizBaseline = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='RSIZ_ER_FLAG']"
			[Register ("RSIZ_ER_FLAG")]
			public const int RsizErFlag = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='RSIZ_ROI']"
			[Register ("RSIZ_ROI")]
			public const int RsizRoi = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SCOX_HOR_CB_PART']"
			[Register ("SCOX_HOR_CB_PART")]
			public const int ScoxHorCbPart = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SCOX_PRECINCT_PARTITION']"
			[Register ("SCOX_PRECINCT_PARTITION")]
			public const int ScoxPrecinctPartition = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SCOX_USE_EPH']"
			[Register ("SCOX_USE_EPH")]
			public const int ScoxUseEph = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SCOX_USE_SOP']"
			[Register ("SCOX_USE_SOP")]
			public const int ScoxUseSop = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SCOX_VER_CB_PART']"
			[Register ("SCOX_VER_CB_PART")]
			public const int ScoxVerCbPart = (int) 16;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SIZ']"
			[Register ("SIZ")]
			public const short Siz = (short) -175;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SOC']"
			[Register ("SOC")]
			public const short Soc = (short) -177;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SOD']"
			[Register ("SOD")]
			public const short Sod = (short) -109;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SOP']"
			[Register ("SOP")]
			public const short Sop = (short) -111;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SOP_LENGTH']"
			[Register ("SOP_LENGTH")]
			public const short SopLength = (short) 6;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SOT']"
			[Register ("SOT")]
			public const short Sot = (short) -112;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SQCX_EXP_MASK']"
			[Register ("SQCX_EXP_MASK")]
			public const int SqcxExpMask = (int) 31;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SQCX_EXP_SHIFT']"
			[Register ("SQCX_EXP_SHIFT")]
			public const int SqcxExpShift = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SQCX_GB_MSK']"
			[Register ("SQCX_GB_MSK")]
			public const int SqcxGbMsk = (int) 7;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SQCX_GB_SHIFT']"
			[Register ("SQCX_GB_SHIFT")]
			public const int SqcxGbShift = (int) 5;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SQCX_NO_QUANTIZATION']"
			[Register ("SQCX_NO_QUANTIZATION")]
			public const int SqcxNoQuantization = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SQCX_SCALAR_DERIVED']"
			[Register ("SQCX_SCALAR_DERIVED")]
			public const int SqcxScalarDerived = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SQCX_SCALAR_EXPOUNDED']"
			[Register ("SQCX_SCALAR_EXPOUNDED")]
			public const int SqcxScalarExpounded = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SRGN_IMPLICIT']"
			[Register ("SRGN_IMPLICIT")]
			public const int SrgnImplicit = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='SSIZ_DEPTH_BITS']"
			[Register ("SSIZ_DEPTH_BITS")]
			public const int SsizDepthBits = (int) 7;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='TLM']"
			[Register ("TLM")]
			public const short Tlm = (short) -171;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='COMP_POS_RES_LY_PROG']"
			[Register ("COMP_POS_RES_LY_PROG")]
			public const int CompPosResLyProg = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='LY_RES_COMP_POS_PROG']"
			[Register ("LY_RES_COMP_POS_PROG")]
			public const int LyResCompPosProg = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='POS_COMP_RES_LY_PROG']"
			[Register ("POS_COMP_RES_LY_PROG")]
			public const int PosCompResLyProg = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='RES_LY_COMP_POS_PROG']"
			[Register ("RES_LY_COMP_POS_PROG")]
			public const int ResLyCompPosProg = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='RES_POS_COMP_LY_PROG']"
			[Register ("RES_POS_COMP_LY_PROG")]
			public const int ResPosCompLyProg = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='FIRST_BYPASS_PASS_IDX']"
			[Register ("FIRST_BYPASS_PASS_IDX")]
			public const int FirstBypassPassIdx = (int) 10;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='MAX_CB_AREA']"
			[Register ("MAX_CB_AREA")]
			public const int MaxCbArea = (int) 4096;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='MAX_CB_DIM']"
			[Register ("MAX_CB_DIM")]
			public const int MaxCbDim = (int) 1024;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='MIN_CB_DIM']"
			[Register ("MIN_CB_DIM")]
			public const int MinCbDim = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='NUM_EMPTY_PASSES_IN_MS_BP']"
			[Register ("NUM_EMPTY_PASSES_IN_MS_BP")]
			public const int NumEmptyPassesInMsBp = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='NUM_NON_BYPASS_MS_BP']"
			[Register ("NUM_NON_BYPASS_MS_BP")]
			public const int NumNonBypassMsBp = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='NUM_PASSES']"
			[Register ("NUM_PASSES")]
			public const int NumPasses = (int) 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='OPT_BYPASS']"
			[Register ("OPT_BYPASS")]
			public const int OptBypass = (int) 1;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='OPT_PRED_TERM']"
			[Register ("OPT_PRED_TERM")]
			public const int OptPredTerm = (int) 16;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='OPT_RESET_MQ']"
			[Register ("OPT_RESET_MQ")]
			public const int OptResetMq = (int) 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='OPT_SEG_SYMBOLS']"
			[Register ("OPT_SEG_SYMBOLS")]
			public const int OptSegSymbols = (int) 32;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='OPT_TERM_PASS']"
			[Register ("OPT_TERM_PASS")]
			public const int OptTermPass = (int) 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='OPT_VERT_STR_CAUSAL']"
			[Register ("OPT_VERT_STR_CAUSAL")]
			public const int OptVertStrCausal = (int) 8;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.reader']/class[@name='FileBitstreamReaderAgent']/field[@name='STRIPE_HEIGHT']"
			[Register ("STRIPE_HEIGHT")]
			public const int StripeHeight = (int) 4;
		}
	}
}
