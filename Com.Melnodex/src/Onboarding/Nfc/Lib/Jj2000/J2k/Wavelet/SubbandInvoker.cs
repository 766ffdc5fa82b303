using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet;

/// <summary>A class that represents a subband (in this and its child classes)</summary>
/// <version>1.0</version>
[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband", DoNotGenerateAcw = true)]
internal class SubbandInvoker : Subband
{

	/// <summary>
	/// The runtime calls this when Java hands back a Subband whose concrete class has no managed
	/// binding. The transfer mode decides whether this wrapper owns the reference.
	/// </summary>
	public SubbandInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
	{
	}

	/// <summary>
	/// Returning the invoker's own members keeps lookups on the Java Subband class.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	/// <summary>Returns the subband that represents the HH quadrant of this subband. </summary>
	/// <returns> The subband object. </returns>
	public override unsafe Subband HH
	{
		[global::Android.Runtime.Register("getHH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetHHHandler")]
		get
		{
			// Dispatch goes to the Java object's own class, so the quadrant comes from the
			// concrete Java subclass and may be null.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband>(_members.InstanceMethods.InvokeAbstractObjectMethod("getHH.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}


	/// <summary>Returns the subband that represents the HL quadrant of this subband.</summary>
	/// <returns> The subband object.</returns>
	public override unsafe Subband HL
	{
		[global::Android.Runtime.Register("getHL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetHLHandler")]
		get
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband>(_members.InstanceMethods.InvokeAbstractObjectMethod("getHL.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}


	/// <summary>Returns the horizontal WaveletFilter that was used to filter it.</summary>
	/// <returns> The horizontal wavelet filter.</returns>
	public override unsafe IWaveletFilter HorWFilter
	{
		[global::Android.Runtime.Register("getHorWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "GetGetHorWFilterHandler")]
		get
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter>(_members.InstanceMethods.InvokeAbstractObjectMethod("getHorWFilter.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}


	/// <summary>Returns the subband that represents the LH quadrant of this subband.</summary>
	/// <returns> The subband object.</returns>
	public override unsafe Subband LH
	{
		[global::Android.Runtime.Register("getLH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetLHHandler")]
		get
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband>(_members.InstanceMethods.InvokeAbstractObjectMethod("getLH.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}


	/// <summary>Returns the subband that represents the LL quadrant of this subband.</summary>
	/// <returns> The subband object.</returns>
	public override unsafe Subband LL
	{
		[global::Android.Runtime.Register("getLL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetLLHandler")]
		get
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband>(_members.InstanceMethods.InvokeAbstractObjectMethod("getLL.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}


	/// <summary>Returns a reference to the parent subband if any. The parent subband is the one that is not resulting from a wavelet filtering (not even the LL one) or null if this subband is not a result of a filtering.</summary>
	/// <returns> A reference to the parent subband if any, null if this subband is not a result of a filtering.</returns>
	public override unsafe Subband Parent
	{
		[global::Android.Runtime.Register("getParent", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetParentHandler")]
		get
		{
			// Null means this subband is not the result of a filtering, so code walking up the
			// tree must stop on it.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband>(_members.InstanceMethods.InvokeAbstractObjectMethod("getParent.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}


	/// <summary>Returns the vertical WaveletFilter that was used to filter it.</summary>
	/// <returns> The vertical wavelet filter.</returns>
	public override unsafe IWaveletFilter VerWFilter
	{
		[global::Android.Runtime.Register("getVerWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "GetGetVerWFilterHandler")]
		get
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter>(_members.InstanceMethods.InvokeAbstractObjectMethod("getVerWFilter.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet']/class[@name='Subband']/method[@name='split' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.WaveletFilter'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.WaveletFilter']]"
	[global::Android.Runtime.Register("split", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetSplit_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Handler")]
	protected override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband Split(global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter hfilter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter vfilter)
	{
		try
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
			// A null filter is passed to Java as null. A non-null filter must be a
			// Java.Lang.Object subclass, or the cast throws InvalidCastException before any call
			// is made.
			__args[0] = new JniArgumentValue((hfilter == null) ? IntPtr.Zero : ((global::Java.Lang.Object)hfilter).Handle);
			__args[1] = new JniArgumentValue((vfilter == null) ? IntPtr.Zero : ((global::Java.Lang.Object)vfilter).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("split.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", this, __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it. A Java null result becomes a managed null.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		finally
		{
			// The filter wrappers must stay reachable until Java returns. Otherwise the collector
			// could finalize them and release the handles copied into the arguments while split
			// still reads them.
			GC.KeepAlive(hfilter);
			GC.KeepAlive(vfilter);
		}
	}

	/// <summary>
	/// Method IDs are looked up on the Java Subband class by the name-and-signature strings below.
	/// They must match the Java declarations exactly, or the lookup fails at run time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband", typeof(SubbandInvoker));
}
