/*
 * Exposes the Java interface org/spongycastle/jce/exception/ExtException, which has one read-only
 * Cause property.
 */
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Jce.Exception
{
    [Register("org/spongycastle/jce/exception/ExtException", "", "Org.Spongycastle.Jce.Exception.IExtExceptionInvoker")]
    public partial interface IExtException : IJavaObject, System.IDisposable, IJavaPeerable
    {
        Java.Lang.Throwable Cause
        {
            // This getter maps to Java getCause, which returns a Throwable; the property has no
            // setter.
            [global::Android.Runtime.Register("getCause", "()Ljava/lang/Throwable;", "GetGetCauseHandler:Org.Spongycastle.Jce.Exception.IExtExceptionInvoker, Fido2DroidLibNet")]
            get;
        }
    }
}
