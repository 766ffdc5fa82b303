/*
 * Exposes the Java interface org/spongycastle/util/Selector, which extends Java Cloneable. It adds
 * Clone and Match, both called through ISelectorInvoker handlers.
 */
using Java.Lang;

namespace Org.Spongycastle.Util
{
    /// <summary>
    /// A basic interface for filtering objects.<br />
    /// </summary>
    /// <remarks>
    /// A basic interface for filtering objects.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/util/Selector", "", "Org.Spongycastle.Util.ISelectorInvoker")]
    public partial interface ISelector : Java.Lang.ICloneable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Clone returns a plain Java.Lang.Object, so callers must cast the result themselves.
        /// </summary>
        [global::Android.Runtime.Register("clone", "()Ljava/lang/Object;", "GetCloneHandler:Org.Spongycastle.Util.ISelectorInvoker, Fido2DroidLibNet")]
        Java.Lang.Object Clone();

        /// <summary>
        /// Per the signature (Ljava/lang/Object;)Z, this takes any Java object and returns a
        /// boolean.
        /// </summary>
        [global::Android.Runtime.Register("match", "(Ljava/lang/Object;)Z", "GetMatch_Ljava_lang_Object_Handler:Org.Spongycastle.Util.ISelectorInvoker, Fido2DroidLibNet")]
        bool Match(Java.Lang.Object p0);
    }
}
