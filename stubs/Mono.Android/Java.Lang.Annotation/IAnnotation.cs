// Stand-in for Java.Lang.Annotation.IAnnotation (Mono.Android): the binding of
// java.lang.annotation.Annotation, which every bound Java annotation interface extends; callers ask
// an annotation for its type.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang.Annotation
{
	[Register ("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
	public interface IAnnotation : IJavaObject, IJavaPeerable
	{
		[Register ("annotationType", "()Ljava/lang/Class;", "GetAnnotationTypeHandler:Java.Lang.Annotation.IAnnotationInvoker, Mono.Android")]
		Java.Lang.Class AnnotationType ();
	}
}
