using System.Collections;
using Android.Runtime;
using Java.Interop;


namespace Org.Spongycastle.Util
{
    /// <summary>A generic Collection store interface.</summary>
    /// <remarks>A generic Collection store interface.</remarks>
    [Register("org/spongycastle/util/Store", "", "Org.Spongycastle.Util.IStoreInvoker")]
    public partial interface IStore : IJavaObject, System.IDisposable, IJavaPeerable
    {
        /// <summary>Return possible matches for a selector.</summary>
        /// <remarks>Return possible matches for a selector.</remarks>
        /// <param name="selector">the selector to be used to select matches from this store, null if no selection is to be applied.</param>
        /// <returns>a Collection of matching objects.</returns>
        [global::Android.Runtime.Register("getMatches", "(Lorg/spongycastle/util/Selector;)Ljava/util/Collection;", "GetGetMatches_Lorg_spongycastle_util_Selector_Handler:Org.Spongycastle.Util.IStoreInvoker, Fido2DroidLibNet")]
        ICollection GetMatches(ISelector p0);
    }

    /// <summary>A parser for a stream containing Spongy Castle ASN.1 encoded objects.</summary>
    /// <remarks>A parser for a stream containing Spongy Castle ASN.1 encoded objects.</remarks>
    [Register("org/spongycastle/util/StreamParser", "", "Org.Spongycastle.Util.IStreamParserInvoker")]
    public partial interface IStreamParser : IJavaObject, System.IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Returns an untyped Java Object, so the caller must cast the result.
        /// </summary>
        [global::Android.Runtime.Register("read", "()Ljava/lang/Object;", "GetReadHandler:Org.Spongycastle.Util.IStreamParserInvoker, Fido2DroidLibNet")]
        Java.Lang.Object Read();

        /// <summary>
        /// The Java Collection result is exposed through the non-generic .NET ICollection
        /// interface.
        /// </summary>
        [global::Android.Runtime.Register("readAll", "()Ljava/util/Collection;", "GetReadAllHandler:Org.Spongycastle.Util.IStreamParserInvoker, Fido2DroidLibNet")]
        ICollection ReadAll();
    }
}
