/*
 * Exposes the Java interface org/spongycastle/i18n/filter/Filter. Its two methods each map one
 * string to another, and both are called over JNI through handlers in IFilterInvoker.
 */
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.I18n.Filter
{
    /// <summary>
    /// Filter interface.<br />
    /// </summary>
    /// <remarks>
    /// Filter interface.<br />
    /// </remarks>
    [Register("org/spongycastle/i18n/filter/Filter", "", "Org.Spongycastle.I18n.Filter.IFilterInvoker")]
    public partial interface IFilter : IJavaObject, System.IDisposable, IJavaPeerable
    {
        [global::Android.Runtime.Register("doFilter", "(Ljava/lang/String;)Ljava/lang/String;", "GetDoFilter_Ljava_lang_String_Handler:Org.Spongycastle.I18n.Filter.IFilterInvoker, Fido2DroidLibNet")]
        string DoFilter(string p0);

        /// <summary>
        /// This has the same JNI signature as DoFilter, one Java String in and one out, so only the
        /// Java method name doFilterUrl tells the two apart.
        /// </summary>
        [global::Android.Runtime.Register("doFilterUrl", "(Ljava/lang/String;)Ljava/lang/String;", "GetDoFilterUrl_Ljava_lang_String_Handler:Org.Spongycastle.I18n.Filter.IFilterInvoker, Fido2DroidLibNet")]
        string DoFilterUrl(string p0);
    }
}
