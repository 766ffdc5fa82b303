/*
 * Exposes the Java class org.jmrtd.lds.FaceImageInfo to .NET through JNI, so managed code can
 * build a face image record, read its metadata and image, and serialize it. Every managed member
 * forwards to the Java object through a static JniPeerMembers cache, `_members`, keyed by
 * "name.signature" strings. Each Java reference that comes back as a local reference is then
 * wrapped or copied and released. Nested classes wrap the Java enums Expression, EyeColor,
 * FaceImageType, Features, HairColor, ImageColorSpace, ImageDataType and SourceType, plus the
 * FeaturePoint class, while numeric constants cover most of the same categories as plain numbers.
 * Each overridable member has a cached delegate field, a handler factory the runtime requests when
 * it registers a managed subclass with Java, and a static n_ callback Java invokes to reach the
 * managed override. An instance must own a Java handle, from a public constructor or from runtime
 * activation, before any instance member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds
{
    /// <summary>
    /// Binds this managed type to the Java class named in the attribute. DoNotGenerateAcw tells the
    /// Android build not to emit a Java callable wrapper for this type itself, because the Java
    /// class already exists. A managed subclass still gets its own wrapper, and that wrapper is how
    /// Java reaches the subclass's overrides through the n_ callbacks below.
    /// </summary>
    [Register("org/jmrtd/lds/FaceImageInfo", DoNotGenerateAcw = true)]
    public class FaceImageInfo : global::Java.Lang.Object
    {
        /// <summary>
        /// Expression codes are typed Int16, while every other constant group here is Int32, so
        /// comparing GetExpression's int result with them widens the short without loss. The eight
        /// values run from 0 to 7. Because these are const, each value is copied into calling
        /// assemblies at compile time, so changing a number here does not reach callers until they
        /// are rebuilt.
        /// </summary>
        [Register("EXPRESSION_EYES_LOOKING_AWAY")]
        public const global::System.Int16 ExpressionEyesLookingAway = 5;

        [Register("EXPRESSION_FROWNING")]
        public const global::System.Int16 ExpressionFrowning = 7;

        [Register("EXPRESSION_NEUTRAL")]
        public const global::System.Int16 ExpressionNeutral = 1;

        [Register("EXPRESSION_RAISED_EYEBROWS")]
        public const global::System.Int16 ExpressionRaisedEyebrows = 4;

        [Register("EXPRESSION_SMILE_CLOSED")]
        public const global::System.Int16 ExpressionSmileClosed = 2;

        [Register("EXPRESSION_SMILE_OPEN")]
        public const global::System.Int16 ExpressionSmileOpen = 3;

        [Register("EXPRESSION_SQUINTING")]
        public const global::System.Int16 ExpressionSquinting = 6;

        /// <summary>
        /// Zero is the unspecified value in this group, as it is for eye color, hair color, color
        /// space and source type. In the face image type and image data type groups, 0 is a real
        /// value (Basic, JPEG), so 0 cannot be read as "not set" there.
        /// </summary>
        [Register("EXPRESSION_UNSPECIFIED")]
        public const global::System.Int16 ExpressionUnspecified = 0;

        /// <summary>
        /// Eye colors run from 0 to 8 with no gaps: 0 unspecified, 1 to 7 named colors, 8 unknown.
        /// "Unspecified" and "unknown" are therefore distinct codes, and a test for one does not
        /// catch the other.
        /// </summary>
        [Register("EYE_COLOR_BLACK")]
        public const global::System.Int32 EyeColorBlack = 1;

        [Register("EYE_COLOR_BLUE")]
        public const global::System.Int32 EyeColorBlue = 2;

        [Register("EYE_COLOR_BROWN")]
        public const global::System.Int32 EyeColorBrown = 3;

        [Register("EYE_COLOR_GRAY")]
        public const global::System.Int32 EyeColorGray = 4;

        [Register("EYE_COLOR_GREEN")]
        public const global::System.Int32 EyeColorGreen = 5;

        [Register("EYE_COLOR_MULTI_COLORED")]
        public const global::System.Int32 EyeColorMultiColored = 6;

        [Register("EYE_COLOR_PINK")]
        public const global::System.Int32 EyeColorPink = 7;

        [Register("EYE_COLOR_UNKNOWN")]
        public const global::System.Int32 EyeColorUnknown = 8;

        [Register("EYE_COLOR_UNSPECIFIED")]
        public const global::System.Int32 EyeColorUnspecified = 0;

        /// <summary>
        /// There are only three face image types, 0 to 2. Basic takes 0, so this group has no
        /// separate unspecified code.
        /// </summary>
        [Register("FACE_IMAGE_TYPE_BASIC")]
        public const global::System.Int32 FaceImageTypeBasic = 0;

        [Register("FACE_IMAGE_TYPE_FULL_FRONTAL")]
        public const global::System.Int32 FaceImageTypeFullFrontal = 1;

        [Register("FACE_IMAGE_TYPE_TOKEN_FRONTAL")]
        public const global::System.Int32 FaceImageTypeTokenFrontal = 2;

        /// <summary>
        /// Hair colors are listed alphabetically, not by value, so Blue is 9 while Brown is 4. Bald
        /// and the named colors cover 1 to 9, unspecified is 0, and Unknown jumps to 255.
        /// </summary>
        [Register("HAIR_COLOR_BALD")]
        public const global::System.Int32 HairColorBald = 1;

        [Register("HAIR_COLOR_BLACK")]
        public const global::System.Int32 HairColorBlack = 2;

        [Register("HAIR_COLOR_BLONDE")]
        public const global::System.Int32 HairColorBlonde = 3;

        [Register("HAIR_COLOR_BLUE")]
        public const global::System.Int32 HairColorBlue = 9;

        [Register("HAIR_COLOR_BROWN")]
        public const global::System.Int32 HairColorBrown = 4;

        [Register("HAIR_COLOR_GRAY")]
        public const global::System.Int32 HairColorGray = 5;

        [Register("HAIR_COLOR_GREEN")]
        public const global::System.Int32 HairColorGreen = 8;

        [Register("HAIR_COLOR_RED")]
        public const global::System.Int32 HairColorRed = 7;

        /// <summary>
        /// 255 lies outside the 0 to 9 run of the other hair codes. A bounds check written as value
        /// &lt;= 9 would reject Unknown, and a lookup array indexed by hair code would need 256
        /// slots to hold it.
        /// </summary>
        [Register("HAIR_COLOR_UNKNOWN")]
        public const global::System.Int32 HairColorUnknown = 255;

        [Register("HAIR_COLOR_UNSPECIFIED")]
        public const global::System.Int32 HairColorUnspecified = 0;

        [Register("HAIR_COLOR_WHITE")]
        public const global::System.Int32 HairColorWhite = 6;

        /// <summary>
        /// Color space codes run from 0 to 4: 0 unspecified, 1 RGB24, 2 YUV422, 3 GRAY8, 4 other.
        /// They are listed alphabetically, so the order in the listing differs from the numeric
        /// order.
        /// </summary>
        [Register("IMAGE_COLOR_SPACE_GRAY8")]
        public const global::System.Int32 ImageColorSpaceGray8 = 3;

        [Register("IMAGE_COLOR_SPACE_OTHER")]
        public const global::System.Int32 ImageColorSpaceOther = 4;

        [Register("IMAGE_COLOR_SPACE_RGB24")]
        public const global::System.Int32 ImageColorSpaceRgb24 = 1;

        [Register("IMAGE_COLOR_SPACE_UNSPECIFIED")]
        public const global::System.Int32 ImageColorSpaceUnspecified = 0;

        [Register("IMAGE_COLOR_SPACE_YUV422")]
        public const global::System.Int32 ImageColorSpaceYuv422 = 2;

        /// <summary>
        /// There are just two image data types, 0 for JPEG and 1 for JPEG 2000, and no unspecified
        /// code.
        /// </summary>
        [Register("IMAGE_DATA_TYPE_JPEG")]
        public const global::System.Int32 ImageDataTypeJpeg = 0;

        [Register("IMAGE_DATA_TYPE_JPEG2000")]
        public const global::System.Int32 ImageDataTypeJpeg2000 = 1;

        /// <summary>
        /// Source types run from 0 to 7: 0 unspecified, 1 to 3 still photos, 4 to 6 video frames, 7
        /// unknown. Within the photo range and the video range, the lowest code is the
        /// unknown-source variant (1 and 4).
        /// </summary>
        [Register("SOURCE_TYPE_STATIC_PHOTO_DIGITAL_CAM")]
        public const global::System.Int32 SourceTypeStaticPhotoDigitalCam = 2;

        [Register("SOURCE_TYPE_STATIC_PHOTO_SCANNER")]
        public const global::System.Int32 SourceTypeStaticPhotoScanner = 3;

        [Register("SOURCE_TYPE_STATIC_PHOTO_UNKNOWN_SOURCE")]
        public const global::System.Int32 SourceTypeStaticPhotoUnknownSource = 1;

        [Register("SOURCE_TYPE_UNKNOWN")]
        public const global::System.Int32 SourceTypeUnknown = 7;

        [Register("SOURCE_TYPE_UNSPECIFIED")]
        public const global::System.Int32 SourceTypeUnspecified = 0;

        [Register("SOURCE_TYPE_VIDEO_FRAME_ANALOG_CAM")]
        public const global::System.Int32 SourceTypeVideoFrameAnalogCam = 5;

        [Register("SOURCE_TYPE_VIDEO_FRAME_DIGITAL_CAM")]
        public const global::System.Int32 SourceTypeVideoFrameDigitalCam = 6;

        [Register("SOURCE_TYPE_VIDEO_FRAME_UNKNOWN_SOURCE")]
        public const global::System.Int32 SourceTypeVideoFrameUnknownSource = 4;

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.Expression']"
        [Register("org/jmrtd/lds/FaceImageInfo$Expression", DoNotGenerateAcw = true)]
        public sealed class Expression : global::Java.Lang.Enum
        {
            /// <summary>
            /// Each static property wraps one constant of the Java enum Expression. The getter
            /// reads the Java static field through `_members` and gets back a new local reference.
            /// GetObject takes ownership of that reference (TransferLocalRef) and releases it once
            /// a managed peer is bound. Nothing is cached on the managed side, so every read is a
            /// JNI round trip.
            /// </summary>
            [Register("EYES_LOOKING_AWAY")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression EyesLookingAway
            {
                // There is no setter, because Java enum constants are static final fields and
                // cannot be reassigned.
                get
                {
                    // The key joins the Java field name to its JNI type descriptor. A name or
                    // descriptor that does not match the Java class fails at run time on first
                    // read, not at build time.
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("EYES_LOOKING_AWAY.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("FROWNING")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression Frowning
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("FROWNING.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Only the field name in the key differs from the getter above. The same Java constant
            /// object is returned on every read, because a Java enum has exactly one object per
            /// constant.
            /// </summary>
            [Register("NEUTRAL")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression Neutral
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("NEUTRAL.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("RAISED_EYEBROWS")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression RaisedEyebrows
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("RAISED_EYEBROWS.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("SMILE_CLOSED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression SmileClosed
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("SMILE_CLOSED.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("SMILE_OPEN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression SmileOpen
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("SMILE_OPEN.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("SQUINTING")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression Squinting
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("SQUINTING.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Expression.Unspecified is a Java object, while the const ExpressionUnspecified is
            /// the number 0. They are not interchangeable: an int from GetExpression can only be
            /// compared with the const.
            /// </summary>
            [Register("UNSPECIFIED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Expression Unspecified
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(_members.StaticFields.GetObjectValue("UNSPECIFIED.Lorg/jmrtd/lds/FaceImageInfo$Expression;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Hides Java.Lang.Object.class_ref with the class handle `_members` holds for the
            /// Expression enum, not for FaceImageInfo or Enum.
            /// </summary>
            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the same `_members` the static members use, so the instance and its type
            /// share one cache of class and member IDs.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// ThresholdClass and ThresholdType tell Java.Lang.Object which Java class and managed
            /// type this wrapper stands for. The runtime uses them to choose between virtual and
            /// non-virtual calls when the runtime type is a subclass.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Reports the managed peer type recorded in `_members`, which is Expression itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java reference, and transfer says whether the wrapper takes over
            /// that reference. Because the class is sealed and this constructor is internal, code
            /// outside this assembly cannot make new Expression values, which matches a Java enum
            /// whose set of instances is fixed.
            /// </summary>
            internal Expression(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.Expression']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$Expression;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.Expression ValueOf(string p0)
            {
                // The name is first turned into a Java string local reference, because valueOf
                // takes a jstring. The name must be the Java constant name, exact in case:
                // "SMILE_OPEN" matches, but the managed name "SmileOpen" does not. An unmatched
                // name makes the Java method throw, and the error surfaces in .NET as an
                // exception.
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    // The single JNI argument is held in stack memory for the duration of the
                    // call. No heap allocation happens, and the pointer must not be kept past this
                    // method.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // Calls the static Java method by its "name.signature" key and receives a
                    // local reference that this method now owns.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$Expression;", __args);
                    // GetObject wraps the result and, with TransferLocalRef, releases the local
                    // reference, so the caller only ever holds the managed peer.
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Expression>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // The string's local reference is deleted in finally, so it is released even
                    // when valueOf throws. Repeated failed lookups therefore do not fill the
                    // limited JNI local reference table.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.Expression']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$Expression;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.Expression[] Values()
            {
                // Java's values() returns a new array of every constant. GetArray copies each
                // element into a new managed array of Expression wrappers and releases the Java
                // array's reference. Changing the returned array affects neither Java nor later
                // calls.
                return (global::Org.Jmrtd.Lds.FaceImageInfo.Expression[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$Expression;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.Expression));
            }

            /// <summary>
            /// Holds one cache per Java class: the class reference, plus the field and method IDs
            /// resolved from each "name.signature" key the members above pass in.
            /// </summary>
            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$Expression", typeof(Expression));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.EyeColor']"
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "It's required to provide enumerated-type-like behavior. Unfortunately, Android has chosen to call base types 'Enum'.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1034:Nested types should not be visible", Justification = "This is done within Java.Lang.Enum and other Java-interop code.")]
        [Register("org/jmrtd/lds/FaceImageInfo$EyeColor", DoNotGenerateAcw = true)]
        public abstract class EyeColor : global::Java.Lang.Enum
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.EyeColor']/method[@name='toInt' and count(parameter)=0]"
            [Register("toInt", "()I", "GetToIntHandler")]
            public abstract int ToInt();


            /// <summary>
            /// Unlike the sealed enum wrappers, EyeColor is abstract and declares ToInt abstract,
            /// so the runtime cannot create an EyeColor directly. When a Java EyeColor reference,
            /// such as the BLACK constant read here, needs a managed peer, GetObject creates the
            /// concrete EyeColorInvoker, which forwards ToInt to Java.
            /// </summary>
            [Register("BLACK")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Black
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("BLACK.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BLUE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Blue
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("BLUE.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BROWN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Brown
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("BROWN.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("GRAY")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Gray
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("GRAY.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("GREEN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Green
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("GREEN.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("MULTI_COLORED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor MultiColored
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("MULTI_COLORED.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("PINK")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Pink
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("PINK.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Both UNKNOWN and UNSPECIFIED exist as Java constants, matching in name the int codes
            /// 8 and 0 above. The number ToInt returns for each is decided by the Java enum.
            /// </summary>
            [Register("UNKNOWN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Unknown
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("UNKNOWN.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("UNSPECIFIED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor Unspecified
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(_members.StaticFields.GetObjectValue("UNSPECIFIED.Lorg/jmrtd/lds/FaceImageInfo$EyeColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// This is the class handle of the Java EyeColor enum. EyeColorInvoker registers
            /// against the same Java class name, so both resolve to one Java class.
            /// </summary>
            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// This constructor is protected, not internal like those of the sealed enum wrappers,
            /// because EyeColorInvoker and any other subclass must chain to it.
            /// </summary>
            protected EyeColor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Holds the delegate for Java-to-managed calls of toInt. It stays null until the
            /// runtime first asks for it, and is then reused for every later registration.
            /// </summary>
            static Delegate? cb_toInt;
            /// <summary>
            /// ToInt's Register attribute names this method. The runtime calls it when it registers
            /// native methods for a managed EyeColor subclass. JNINativeWrapper.CreateDelegate
            /// wraps n_ToInt so that a managed exception is turned into a Java one instead of
            /// unwinding across the JNI boundary.
            /// </summary>
            static Delegate GetToIntHandler()
            {
                if (cb_toInt == null)
                    cb_toInt = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ToInt);
                return cb_toInt;
            }

            /// <summary>
            /// Java calls this when toInt runs on a Java object backed by a managed subclass.
            /// native__this is borrowed from the JNI frame, so GetObject uses DoNotTransfer and
            /// Java keeps ownership. The result is whatever the managed ToInt override returns.
            /// </summary>
            static int n_ToInt(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToInt();
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.EyeColor']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$EyeColor;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor ValueOf(string p0)
            {
                // The result is typed EyeColor, but because EyeColor is abstract, its runtime type
                // is a concrete peer such as EyeColorInvoker. Calling ToInt on it reaches the Java
                // constant's own toInt.
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // The key's return descriptor must name EyeColor, or the static method lookup
                    // fails even when the name "valueOf" matches.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$EyeColor;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.EyeColor']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$EyeColor;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor[] Values()
            {
                // Each element of the copied array gets a concrete peer in the same way as
                // ValueOf's result.
                return (global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$EyeColor;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor));
            }

            /// <summary>
            /// This cache is keyed to the EyeColor type. EyeColorInvoker builds a separate cache
            /// for the same Java class, typed to itself.
            /// </summary>
            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$EyeColor", typeof(EyeColor));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.EyeColor']"
        [global::Android.Runtime.Register("org/jmrtd/lds/FaceImageInfo$EyeColor", DoNotGenerateAcw=true)]
        internal class EyeColorInvoker : EyeColor {

            /// <summary>
            /// The runtime needs a constructor with exactly this (IntPtr, JniHandleOwnership) shape
            /// when it creates a peer for an existing Java EyeColor reference.
            /// </summary>
            public EyeColorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
            }

            /// <summary>
            /// The invoker exposes its own cache, so instance calls made through it use IDs
            /// resolved for EyeColorInvoker.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Reporting EyeColorInvoker as the threshold type makes the runtime treat an invoker
            /// instance as the declaring type itself, not as a subclass needing non-virtual
            /// dispatch.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.EyeColor']/method[@name='toInt' and count(parameter)=0]"
            [Register ("toInt", "()I", "GetToIntHandler")]
            public override unsafe int ToInt ()
            {
                // InvokeAbstractInt32Method always dispatches virtually on the Java object, so the
                // constant's own toInt body runs. This is required here: the Java method is
                // abstract, so there is no base implementation a non-virtual call could reach.
                return _members.InstanceMethods.InvokeAbstractInt32Method ("toInt.()I", this, null);
            }

            /// <summary>
            /// Keyed to EyeColorInvoker, so this cache's managed peer type differs from EyeColor's
            /// even though both name the same Java class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/FaceImageInfo$EyeColor", typeof (EyeColorInvoker));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FaceImageType']"
        [Register("org/jmrtd/lds/FaceImageInfo$FaceImageType", DoNotGenerateAcw = true)]
        public sealed class FaceImageType : global::Java.Lang.Enum
        {
            /// <summary>
            /// FaceImageType wraps a Java enum whose constants match in name the three
            /// FACE_IMAGE_TYPE int codes. It is sealed, with an internal constructor, like
            /// Expression.
            /// </summary>
            [Register("BASIC")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType Basic
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType>(_members.StaticFields.GetObjectValue("BASIC.Lorg/jmrtd/lds/FaceImageInfo$FaceImageType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("FULL_FRONTAL")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType FullFrontal
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType>(_members.StaticFields.GetObjectValue("FULL_FRONTAL.Lorg/jmrtd/lds/FaceImageInfo$FaceImageType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("TOKEN_FRONTAL")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType TokenFrontal
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType>(_members.StaticFields.GetObjectValue("TOKEN_FRONTAL.Lorg/jmrtd/lds/FaceImageInfo$FaceImageType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            internal FaceImageType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FaceImageType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$FaceImageType;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType ValueOf(string p0)
            {
                // Example: ValueOf("FULL_FRONTAL") refers to the same Java constant that
                // FullFrontal reads, because a Java enum holds one object per constant.
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$FaceImageType;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FaceImageType']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$FaceImageType;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType[] Values()
            {
                // The array length and order come from the Java enum's declaration. The listing
                // above is alphabetical and says nothing about Java's order.
                return (global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$FaceImageType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.FaceImageType));
            }

            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$FaceImageType", typeof(FaceImageType));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FeaturePoint']"
        [Register("org/jmrtd/lds/FaceImageInfo$FeaturePoint", DoNotGenerateAcw = true)]
        public class FeaturePoint : global::Java.Lang.Object
        {
            /// <summary>
            /// FeaturePoint wraps an ordinary Java class, not an enum. It can be built from .NET
            /// through its public constructor and subclassed, which is why it carries connector
            /// callbacks for each getter.
            /// </summary>
            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Used by subclasses and by the runtime when it wraps an existing Java FeaturePoint.
            /// No Java object is created on this path.
            /// </summary>
            protected FeaturePoint(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FeaturePoint']/constructor[@name='FaceImageInfo.FeaturePoint' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
            [Register (".ctor", "(IIIII)V", "")]
            public unsafe FeaturePoint (int p0, int p1, int p2, int p3, int p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero handle here means the runtime is activating this peer for a Java
                // object that already exists. Creating a second Java object would orphan the
                // first, so construction stops.
                if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                    return;

                // This is the JNI constructor signature: five int parameters and a void return. It
                // is the lookup key for both creation steps below.
                const string __id = "(IIIII)V";
                // The five slots must follow the signature's parameter order: slot 0 is the first
                // int, and so on.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                // StartCreateInstance looks at the runtime type. For FeaturePoint itself it
                // creates the Java object of this class. For a managed subclass it targets that
                // subclass's Java callable wrapper with the same constructor signature.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // SetHandle binds the new reference to this peer and takes ownership of it. This
                // must happen before FinishCreateInstance, so that any Java callback made while
                // the constructor runs finds this managed object.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction, running the Java constructor where the start step only
                // allocated the object. The arguments must be the same ones passed to
                // StartCreateInstance.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }

            /// <summary>
            /// Caches the getMajorCode callback delegate, created on first request by the handler
            /// below and reused after that.
            /// </summary>
            static Delegate? cb_getMajorCode;
            /// <summary>
            /// MajorCode's Register attribute names this method. The runtime calls it only when a
            /// managed subclass is registered with Java, so it can route Java calls of getMajorCode
            /// to the override.
            /// </summary>
            static Delegate GetGetMajorCodeHandler()
            {
                if (cb_getMajorCode == null)
                    cb_getMajorCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetMajorCode);
                return cb_getMajorCode;
            }

            /// <summary>
            /// Java calls this with a borrowed reference to the object. The managed peer is looked
            /// up without taking ownership, and its MajorCode runs, which may be a managed
            /// override.
            /// </summary>
            static int n_GetMajorCode(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MajorCode;
            }

            static Delegate? cb_getMinorCode;
            static Delegate GetGetMinorCodeHandler()
            {
                if (cb_getMinorCode == null)
                    cb_getMinorCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetMinorCode);
                return cb_getMinorCode;
            }

            static int n_GetMinorCode(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinorCode;
            }

            /// <summary>
            /// This cache belongs to FeaturePoint alone. FaceImageInfo has its own static
            /// cb_getType, so the two getType callbacks never share a delegate.
            /// </summary>
            static Delegate? cb_getType;
            static Delegate GetGetTypeHandler()
            {
                if (cb_getType == null)
                    cb_getType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetType);
                return cb_getType;
            }

            static int n_GetType(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type;
            }

            /// <summary>
            /// getX is exposed as the method GetX, not as a property, so the callback calls the
            /// method. Either form forwards to the same Java getter.
            /// </summary>
            static Delegate? cb_getX;
            static Delegate GetGetXHandler()
            {
                if (cb_getX == null)
                    cb_getX = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetX);
                return cb_getX;
            }

            static int n_GetX(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetX();
            }

            static Delegate? cb_getY;
            static Delegate GetGetYHandler()
            {
                if (cb_getY == null)
                    cb_getY = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetY);
                return cb_getY;
            }

            static int n_GetY(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetY();
            }

            /// <summary>
            /// One member cache serves the constructor and all five getters of FeaturePoint.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$FeaturePoint", typeof(FeaturePoint));

            /// <summary>
            /// InvokeVirtualInt32Method dispatches virtually when this object's type is
            /// FeaturePoint. When the type is a managed subclass, it calls non-virtually against
            /// FeaturePoint's Java class. As a result, a subclass override that calls
            /// base.MajorCode gets Java's value instead of calling itself again.
            /// </summary>
            public virtual unsafe int MajorCode
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FeaturePoint']/method[@name='getMajorCode' and count(parameter)=0]"
                [Register("getMajorCode", "()I", "GetGetMajorCodeHandler")]
                get {
                    // The key must match the Register attribute's name and signature. A mismatch
                    // fails at run time on first call.
                    const string __id = "getMajorCode.()I";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                }
            }

            public virtual unsafe int MinorCode
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FeaturePoint']/method[@name='getMinorCode' and count(parameter)=0]"
                [Register("getMinorCode", "()I", "GetGetMinorCodeHandler")]
                get {
                    const string __id = "getMinorCode.()I";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                }
            }

            /// <summary>
            /// Named Type, not GetType, so it does not clash with System.Object.GetType. It returns
            /// the Java getType int.
            /// </summary>
            public virtual unsafe int Type
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FeaturePoint']/method[@name='getType' and count(parameter)=0]"
                [Register("getType", "()I", "GetGetTypeHandler")]
                get {
                    const string __id = "getType.()I";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FeaturePoint']/method[@name='getX' and count(parameter)=0]"
            [Register("getX", "()I", "GetGetXHandler")]
            public virtual unsafe int GetX()
            {
                // A null argument pointer is passed because getX takes no parameters.
                const string __id = "getX.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.FeaturePoint']/method[@name='getY' and count(parameter)=0]"
            [Register("getY", "()I", "GetGetYHandler")]
            public virtual unsafe int GetY()
            {
                const string __id = "getY.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.Features']"
        [Register("org/jmrtd/lds/FaceImageInfo$Features", DoNotGenerateAcw = true)]
        public sealed class Features : global::Java.Lang.Enum
        {
            /// <summary>
            /// Features wraps a Java enum of facial feature names. Unlike the other enums, it has
            /// no matching group of int constants here, and FeatureMask returns a plain int. No
            /// code in this class converts between that mask and these objects.
            /// </summary>
            [Register("BEARD")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features Beard
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("BEARD.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BLINK")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features Blink
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("BLINK.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("DARK_GLASSES")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features DarkGlasses
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("DARK_GLASSES.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("DISTORTING_MEDICAL_CONDITION")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features DistortingMedicalCondition
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("DISTORTING_MEDICAL_CONDITION.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("FEATURES_ARE_SPECIFIED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features FeaturesAreSpecified
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("FEATURES_ARE_SPECIFIED.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("GLASSES")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features Glasses
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("GLASSES.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("LEFT_EYE_PATCH")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features LeftEyePatch
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("LEFT_EYE_PATCH.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("MOUSTACHE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features Moustache
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("MOUSTACHE.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("MOUTH_OPEN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features MouthOpen
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("MOUTH_OPEN.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("RIGHT_EYE_PATCH")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features RightEyePatch
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("RIGHT_EYE_PATCH.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("TEETH_VISIBLE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.Features TeethVisible
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(_members.StaticFields.GetObjectValue("TEETH_VISIBLE.Lorg/jmrtd/lds/FaceImageInfo$Features;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            internal Features(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.Features']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$Features;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.Features ValueOf(string p0)
            {
                // The same name rules as the other valueOf wrappers apply. Here, for example,
                // "TEETH_VISIBLE" matches and "TeethVisible" does not.
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$Features;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.Features>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.Features']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$Features;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.Features[] Values()
            {
                // The returned array's length and order come from the Java enum's declaration.
                return (global::Org.Jmrtd.Lds.FaceImageInfo.Features[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$Features;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.Features));
            }

            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$Features", typeof(Features));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.HairColor']"
        [Register("org/jmrtd/lds/FaceImageInfo$HairColor", DoNotGenerateAcw = true)]
        public sealed class HairColor : global::Java.Lang.Enum
        {
            /// <summary>
            /// GetHairColor returns an int, so its result cannot be compared with these enum
            /// objects directly. It pairs with the HAIR_COLOR int constants instead.
            /// </summary>
            [Register("BALD")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Bald
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("BALD.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BLACK")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Black
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("BLACK.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BLONDE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Blonde
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("BLONDE.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BLUE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Blue
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("BLUE.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("BROWN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Brown
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("BROWN.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("GRAY")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Gray
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("GRAY.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("GREEN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Green
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("GREEN.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("RED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Red
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("RED.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// The object HairColor.Unknown and the int HairColorUnknown (255) are separate values,
            /// and nothing here maps one to the other.
            /// </summary>
            [Register("UNKNOWN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Unknown
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("UNKNOWN.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("UNSPECIFIED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor Unspecified
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("UNSPECIFIED.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("WHITE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.HairColor White
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(_members.StaticFields.GetObjectValue("WHITE.Lorg/jmrtd/lds/FaceImageInfo$HairColor;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            internal HairColor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.HairColor']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$HairColor;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.HairColor ValueOf(string p0)
            {
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$HairColor;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.HairColor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.HairColor']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$HairColor;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.HairColor[] Values()
            {
                return (global::Org.Jmrtd.Lds.FaceImageInfo.HairColor[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$HairColor;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.HairColor));
            }

            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$HairColor", typeof(HairColor));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.ImageColorSpace']"
        [Register("org/jmrtd/lds/FaceImageInfo$ImageColorSpace", DoNotGenerateAcw = true)]
        public sealed class ImageColorSpace : global::Java.Lang.Enum
        {
            /// <summary>
            /// ColorSpace returns an int, so these objects and the IMAGE_COLOR_SPACE codes are two
            /// parallel forms. This class does not convert between them.
            /// </summary>
            [Register("GRAY8")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace Gray8
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace>(_members.StaticFields.GetObjectValue("GRAY8.Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("OTHER")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace Other
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace>(_members.StaticFields.GetObjectValue("OTHER.Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("RGB24")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace Rgb24
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace>(_members.StaticFields.GetObjectValue("RGB24.Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("UNSPECIFIED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace Unspecified
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace>(_members.StaticFields.GetObjectValue("UNSPECIFIED.Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("YUV422")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace Yuv422
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace>(_members.StaticFields.GetObjectValue("YUV422.Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            internal ImageColorSpace(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.ImageColorSpace']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace ValueOf(string p0)
            {
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.ImageColorSpace']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace[] Values()
            {
                return (global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$ImageColorSpace;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.ImageColorSpace));
            }

            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$ImageColorSpace", typeof(ImageColorSpace));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.ImageDataType']"
        [Register("org/jmrtd/lds/FaceImageInfo$ImageDataType", DoNotGenerateAcw = true)]
        public sealed class ImageDataType : global::Java.Lang.Enum
        {
            /// <summary>
            /// The Java constant names are TYPE_JPEG and TYPE_JPEG2000, while the int constants are
            /// named IMAGE_DATA_TYPE_JPEG and IMAGE_DATA_TYPE_JPEG2000. ValueOf must be given the
            /// TYPE_ form.
            /// </summary>
            [Register("TYPE_JPEG")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType TypeJpeg
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType>(_members.StaticFields.GetObjectValue("TYPE_JPEG.Lorg/jmrtd/lds/FaceImageInfo$ImageDataType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("TYPE_JPEG2000")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType TypeJpeg2000
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType>(_members.StaticFields.GetObjectValue("TYPE_JPEG2000.Lorg/jmrtd/lds/FaceImageInfo$ImageDataType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            internal ImageDataType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.ImageDataType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$ImageDataType;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType ValueOf(string p0)
            {
                // Example: ValueOf("TYPE_JPEG") succeeds, while ValueOf("JPEG") names no constant
                // and makes the Java call throw.
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$ImageDataType;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.ImageDataType']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$ImageDataType;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType[] Values()
            {
                return (global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$ImageDataType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.ImageDataType));
            }

            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$ImageDataType", typeof(ImageDataType));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.SourceType']"
        [Register("org/jmrtd/lds/FaceImageInfo$SourceType", DoNotGenerateAcw = true)]
        public sealed class SourceType : global::Java.Lang.Enum
        {
            /// <summary>
            /// Constant names follow the SOURCE_TYPE int codes without their prefix. GetSourceType
            /// still returns an int, not one of these objects.
            /// </summary>
            [Register("STATIC_PHOTO_DIGITAL_CAM")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType StaticPhotoDigitalCam
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("STATIC_PHOTO_DIGITAL_CAM.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("STATIC_PHOTO_SCANNER")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType StaticPhotoScanner
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("STATIC_PHOTO_SCANNER.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("STATIC_PHOTO_UNKNOWN_SOURCE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType StaticPhotoUnknownSource
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("STATIC_PHOTO_UNKNOWN_SOURCE.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("UNKNOWN")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType Unknown
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("UNKNOWN.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("UNSPECIFIED")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType Unspecified
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("UNSPECIFIED.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("VIDEO_FRAME_ANALOG_CAM")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType VideoFrameAnalogCam
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("VIDEO_FRAME_ANALOG_CAM.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("VIDEO_FRAME_DIGITAL_CAM")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType VideoFrameDigitalCam
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("VIDEO_FRAME_DIGITAL_CAM.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("VIDEO_FRAME_UNKNOWN_SOURCE")]
            public static global::Org.Jmrtd.Lds.FaceImageInfo.SourceType VideoFrameUnknownSource
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(_members.StaticFields.GetObjectValue("VIDEO_FRAME_UNKNOWN_SOURCE.Lorg/jmrtd/lds/FaceImageInfo$SourceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal new static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            internal SourceType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.SourceType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$SourceType;", "")]
            public static unsafe global::Org.Jmrtd.Lds.FaceImageInfo.SourceType ValueOf(string p0)
            {
                var native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lorg/jmrtd/lds/FaceImageInfo$SourceType;", __args);
                    return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.SourceType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo.SourceType']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lorg/jmrtd/lds/FaceImageInfo$SourceType;", "")]
            public static unsafe new global::Org.Jmrtd.Lds.FaceImageInfo.SourceType[] Values()
            {
                return (global::Org.Jmrtd.Lds.FaceImageInfo.SourceType[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lorg/jmrtd/lds/FaceImageInfo$SourceType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.SourceType));
            }

            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/jmrtd/lds/FaceImageInfo$SourceType", typeof(SourceType));
        }

        /// <summary>
        /// This is FaceImageInfo's own class handle. Each nested wrapper has its own class_ref for
        /// its own Java class.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Exposes FaceImageInfo's `_members`, so the instance and its static members share one
        /// cache.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// FaceImageInfo's Java class, used when a managed subclass needs non-virtual calls to
        /// reach the Java implementation.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed peer type recorded in `_members`, which is FaceImageInfo, for comparison
        /// with the runtime type of an instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java FaceImageInfo. Subclasses chain to it, and the runtime uses it to
        /// activate peers.
        /// </summary>
        protected FaceImageInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/constructor[@name='FaceImageInfo' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
        [Register(".ctor", "(Ljava/io/InputStream;)V", "")]
        public unsafe FaceImageInfo(global::System.IO.Stream p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This is the same activation guard as in FeaturePoint's constructor: an existing
            // handle means no new Java object may be created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // InputStreamAdapter wraps the .NET stream as a Java InputStream and returns a local
            // reference. Any bytes Java reads while constructing are pulled from p0, so p0 must be
            // readable and open for the whole call.
            var native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(p0);
            try
            {
                // The signature declares a single InputStream parameter, and it selects this Java
                // constructor rather than the 18-parameter one.
                const string __id = "(Ljava/io/InputStream;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // Binds the new Java object to this peer before the Java constructor finishes, so
                // callbacks made while it reads the stream find this instance.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // Releases only the adapter's local reference. p0 is not disposed here and stays
                // the caller's to close.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                // Keeps p0 reachable until after the Java call, because the call itself held only
                // the adapter handle and not the managed stream.
                global::System.GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/constructor[@name='FaceImageInfo' and count(parameter)=19 and parameter[1][@type='net.sf.scuba.data.Gender'] and parameter[2][@type='org.jmrtd.lds.FaceImageInfo.EyeColor'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int[]'] and parameter[7][@type='int[]'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='int'] and parameter[12][@type='int'] and parameter[13][@type='org.jmrtd.lds.FaceImageInfo$FeaturePoint[]'] and parameter[14][@type='int'] and parameter[15][@type='int'] and parameter[16][@type='java.io.InputStream'] and parameter[17][@type='int'] and parameter[18][@type='int']]"
        [Register(".ctor", "(Lnet/sf/scuba/data/Gender;Lorg/jmrtd/lds/FaceImageInfo$EyeColor;III[I[IIIIII[Lorg/jmrtd/lds/FaceImageInfo$FeaturePoint;IILjava/io/InputStream;II)V", "")]
        public unsafe FaceImageInfo(global::Net.SF.Scuba.Data.Gender p0, global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor p1, int p2, int p3, int p4, int[] p5, int[] p6, int p7, int p8, int p9, int p10, int p11, global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint[] p12, int p13, int p14, global::System.IO.Stream p15, int p16, int p17) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This guard stops construction when the runtime is activating a peer for an existing
            // Java object.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // NewArray copies each managed int array into a new Java int array. The copies, not p5
            // and p6 themselves, are what Java receives.
            var native_p5 = global::Android.Runtime.JNIEnv.NewArray(p5);
            var native_p6 = global::Android.Runtime.JNIEnv.NewArray(p6);
            // Builds a Java object array that holds the Java references of the FeaturePoint
            // wrappers in p12.
            var native_p12 = global::Android.Runtime.JNIEnv.NewArray<global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint>(p12);
            // Wraps the image stream as a Java InputStream, in the same way as the single-stream
            // constructor.
            var native_p15 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(p15);
            try
            {
                // The signature lists 18 parameters in order: Gender, EyeColor, three ints, two
                // int arrays, five ints, a FeaturePoint array, two ints, an InputStream and two
                // ints.
                const string __id = "(Lnet/sf/scuba/data/Gender;Lorg/jmrtd/lds/FaceImageInfo$EyeColor;III[I[IIIIII[Lorg/jmrtd/lds/FaceImageInfo$FeaturePoint;IILjava/io/InputStream;II)V";
                // Slot i must carry the i-th parameter of the signature. Shifting one slot would
                // hand Java a value of the wrong type in every later position.
                JniArgumentValue* __args = stackalloc JniArgumentValue [18];
                // A null p0 or p1 is passed as a Java null reference. How the Java constructor
                // treats null is up to the Java class.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                // The array slots carry the Java array handles made above, not the managed arrays.
                __args [5] = new JniArgumentValue (native_p5);
                __args [6] = new JniArgumentValue (native_p6);
                __args [7] = new JniArgumentValue (p7);
                __args [8] = new JniArgumentValue (p8);
                __args [9] = new JniArgumentValue (p9);
                __args [10] = new JniArgumentValue (p10);
                __args [11] = new JniArgumentValue (p11);
                __args [12] = new JniArgumentValue (native_p12);
                __args [13] = new JniArgumentValue (p13);
                __args [14] = new JniArgumentValue (p14);
                __args [15] = new JniArgumentValue (native_p15);
                __args [16] = new JniArgumentValue (p16);
                __args [17] = new JniArgumentValue (p17);
                // As in FeaturePoint's constructor, the runtime type decides whether the Java
                // class itself or a subclass's Java callable wrapper is created.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // After the call, CopyArray writes the Java array's contents back into p5, so any
                // change Java made during construction appears in the caller's array. The local
                // reference is then freed. Both steps are skipped when p5 is null.
                if (p5 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p5, p5);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
                }

                // p6 gets the same copy-back and release as p5.
                if (p6 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p6, p6);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
                }

                // Copies the Java array's elements back into p12 as FeaturePoint wrappers, then
                // releases the array reference.
                if (p12 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray<global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint>(native_p12, p12);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
                }

                // Unlike the array references, the stream adapter's reference is deleted without a
                // null test.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p15);
                // KeepAlive keeps every managed reference argument reachable until the Java
                // constructor has returned, so none of their Java peers can be collected while
                // Java still uses the handles.
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p5);
                global::System.GC.KeepAlive(p6);
                global::System.GC.KeepAlive(p12);
                global::System.GC.KeepAlive(p15);
            }
        }

        /// <summary>
        /// Caches the getColorSpace delegate. It is created only when a managed subclass is first
        /// registered and reused for later subclasses.
        /// </summary>
        static Delegate? cb_getColorSpace;
        /// <summary>
        /// ColorSpace's Register attribute names this handler factory. The _JniMarshal_PP_I shape
        /// (env, this, returning int) must match getColorSpace's "()I" signature.
        /// </summary>
        static Delegate GetGetColorSpaceHandler()
        {
            if (cb_getColorSpace == null)
                cb_getColorSpace = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetColorSpace);
            return cb_getColorSpace;

        }

        /// <summary>
        /// Java calls this when getColorSpace runs on an object backed by a managed subclass. The
        /// this reference is borrowed, so ownership is not taken.
        /// </summary>
        static int n_GetColorSpace(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ColorSpace;
        }

        /// <summary>
        /// Returns the Java color space as an int, comparable with the IMAGE_COLOR_SPACE constants,
        /// not as an ImageColorSpace object.
        /// </summary>
        public virtual unsafe int ColorSpace
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getColorSpace' and count(parameter)=0]"
            [Register("getColorSpace", "()I", "GetGetColorSpaceHandler")]
            get {
                const string __id = "getColorSpace.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Same three-part connector as ColorSpace, here for getDeviceType.
        /// </summary>
        static Delegate? cb_getDeviceType;
        static Delegate GetGetDeviceTypeHandler()
        {
            if (cb_getDeviceType == null)
                cb_getDeviceType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetDeviceType);
            return cb_getDeviceType;

        }

        static int n_GetDeviceType(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceType;
        }

        /// <summary>
        /// This virtual int getter follows the same dispatch rule as ColorSpace: virtual for
        /// FaceImageInfo itself, non-virtual from a managed subclass.
        /// </summary>
        public virtual unsafe int DeviceType
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getDeviceType' and count(parameter)=0]"
            [Register("getDeviceType", "()I", "GetGetDeviceTypeHandler")]
            get {
                const string __id = "getDeviceType.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_getFeatureMask;
        static Delegate GetGetFeatureMaskHandler()
        {
            if (cb_getFeatureMask == null)
                cb_getFeatureMask = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetFeatureMask);
            return cb_getFeatureMask;

        }

        static int n_GetFeatureMask(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FeatureMask;
        }

        /// <summary>
        /// The feature mask comes back as a plain int. Nothing in this class splits it into
        /// Features objects.
        /// </summary>
        public virtual unsafe int FeatureMask
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getFeatureMask' and count(parameter)=0]"
            [Register("getFeatureMask", "()I", "GetGetFeatureMaskHandler")]
            get {
                const string __id = "getFeatureMask.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// The _JniMarshal_PP_L shape returns IntPtr because getGender returns an object reference,
        /// not a primitive.
        /// </summary>
        static Delegate? cb_getGender;
        static Delegate GetGetGenderHandler()
        {
            if (cb_getGender == null)
                cb_getGender = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetGender);
            return cb_getGender;

        }

        /// <summary>
        /// ToLocalJniHandle makes a new local reference from the managed Gender peer, which the
        /// Java caller then owns and releases.
        /// </summary>
        static IntPtr n_GetGender(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Gender);
        }

        /// <summary>
        /// GetObject wraps the returned reference and releases the local one. A Java null comes
        /// back as a managed null.
        /// </summary>
        public virtual unsafe global::Net.SF.Scuba.Data.Gender Gender
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getGender' and count(parameter)=0]"
            [Register("getGender", "()Lnet/sf/scuba/data/Gender;", "GetGetGenderHandler")]
            get {
                const string __id = "getGender.()Lnet/sf/scuba/data/Gender;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Gender>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getHeight;
        static Delegate GetGetHeightHandler()
        {
            if (cb_getHeight == null)
                cb_getHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetHeight);
            return cb_getHeight;

        }

        static int n_GetHeight(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Height;
        }

        /// <summary>
        /// Forwards to Java getHeight. The protected SetHeight below writes the same Java object
        /// through setHeight.
        /// </summary>
        public virtual unsafe int Height
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getHeight' and count(parameter)=0]"
            [Register("getHeight", "()I", "GetGetHeightHandler")]
            get {
                const string __id = "getHeight.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_getImageInputStream;
        static Delegate GetGetImageInputStreamHandler()
        {
            if (cb_getImageInputStream == null)
                cb_getImageInputStream = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetImageInputStream);
            return cb_getImageInputStream;

        }

        /// <summary>
        /// Turns the managed override's Stream back into a Java InputStream with
        /// InputStreamAdapter, so the Java caller receives a stream it can read.
        /// </summary>
        static IntPtr n_GetImageInputStream(IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ImageInputStream);
        }

        /// <summary>
        /// Each read calls Java getImageInputStream again and wraps the returned Java stream in a
        /// new InputStreamInvoker. Two reads give two separate Stream objects, and reading one does
        /// not advance the other wrapper.
        /// </summary>
        public virtual unsafe global::System.IO.Stream ImageInputStream
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getImageInputStream' and count(parameter)=0]"
            [Register("getImageInputStream", "()Ljava/io/InputStream;", "GetGetImageInputStreamHandler")]
            get {
                const string __id = "getImageInputStream.()Ljava/io/InputStream;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.InputStreamInvoker.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getImageLength;
        static Delegate GetGetImageLengthHandler()
        {
            if (cb_getImageLength == null)
                cb_getImageLength = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetImageLength);
            return cb_getImageLength;

        }

        static int n_GetImageLength(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ImageLength;
        }

        /// <summary>
        /// The image length is an int from Java getImageLength. It is separate from RecordLength,
        /// which is a long.
        /// </summary>
        public virtual unsafe int ImageLength
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getImageLength' and count(parameter)=0]"
            [Register("getImageLength", "()I", "GetGetImageLengthHandler")]
            get {
                const string __id = "getImageLength.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_getMimeType;
        static Delegate GetGetMimeTypeHandler()
        {
            if (cb_getMimeType == null)
                cb_getMimeType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetMimeType);
            return cb_getMimeType;

        }

        /// <summary>
        /// NewString creates a Java string local reference from the managed result for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetMimeType(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MimeType);
        }

        /// <summary>
        /// GetString copies the Java string into a managed string and releases the local reference.
        /// </summary>
        public virtual unsafe string MimeType
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getMimeType' and count(parameter)=0]"
            [Register("getMimeType", "()Ljava/lang/String;", "GetGetMimeTypeHandler")]
            get {
                const string __id = "getMimeType.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getQuality;
        static Delegate GetGetQualityHandler()
        {
            if (cb_getQuality == null)
                cb_getQuality = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetQuality);
            return cb_getQuality;

        }

        static int n_GetQuality(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Quality;
        }

        /// <summary>
        /// Quality is returned as a raw int from Java, with no range check on the managed side.
        /// </summary>
        public virtual unsafe int Quality
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getQuality' and count(parameter)=0]"
            [Register("getQuality", "()I", "GetGetQualityHandler")]
            get {
                const string __id = "getQuality.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// The _JniMarshal_PP_J shape returns long, matching getRecordLength's "()J" signature.
        /// Using an int shape here would misread the 64-bit result.
        /// </summary>
        static Delegate? cb_getRecordLength;
        static Delegate GetGetRecordLengthHandler()
        {
            if (cb_getRecordLength == null)
                cb_getRecordLength = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetRecordLength);
            return cb_getRecordLength;

        }

        static long n_GetRecordLength(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecordLength;
        }

        /// <summary>
        /// This is the only 64-bit getter in the class, so it uses InvokeVirtualInt64Method, where
        /// the other numeric getters use the Int32 form.
        /// </summary>
        public virtual unsafe long RecordLength
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getRecordLength' and count(parameter)=0]"
            [Register("getRecordLength", "()J", "GetGetRecordLengthHandler")]
            get {
                const string __id = "getRecordLength.()J";
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// FaceImageInfo's getType cache is separate from FeaturePoint's field of the same name,
        /// because each class has its own static fields.
        /// </summary>
        static Delegate? cb_getType;
        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetType);
            return cb_getType;

        }

        static int n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type;
        }

        /// <summary>
        /// Forwards to Java getType. The protected SetType below writes the same Java value.
        /// </summary>
        public virtual unsafe int Type
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getType' and count(parameter)=0]"
            [Register("getType", "()I", "GetGetTypeHandler")]
            get {
                const string __id = "getType.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        static Delegate? cb_getWidth;
        static Delegate GetGetWidthHandler()
        {
            if (cb_getWidth == null)
                cb_getWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetWidth);
            return cb_getWidth;

        }

        static int n_GetWidth(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Width;
        }

        /// <summary>
        /// Forwards to Java getWidth. The protected SetWidth below writes the same Java value.
        /// </summary>
        public virtual unsafe int Width
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getWidth' and count(parameter)=0]"
            [Register("getWidth", "()I", "GetGetWidthHandler")]
            get {
                const string __id = "getWidth.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Caches the equals callback. Its _JniMarshal_PPL_Z shape takes one object argument and
        /// returns a boolean.
        /// </summary>
        static Delegate? cb_equals_Ljava_lang_Object_;
        static Delegate GetEquals_Ljava_lang_Object_Handler()
        {
            if (cb_equals_Ljava_lang_Object_ == null)
                cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
            return cb_equals_Ljava_lang_Object_;

        }

        /// <summary>
        /// Both references are borrowed from the JNI frame. p0 is wrapped as a plain
        /// Java.Lang.Object peer whatever its Java type, and the managed Equals overload runs,
        /// which may be an override.
        /// </summary>
        static bool n_Equals_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.Equals(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
        [Register("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
        public override unsafe bool Equals (global::Java.Lang.Object? p0)
        {
            // A null p0 is sent to Java as a null reference, and the result is whatever Java
            // equals returns.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(Ljava/lang/Object;)Z", this, __args);
                return __rm;
            } finally {
                // Keeps p0 reachable until Java equals has returned, because only its handle was
                // passed.
                global::System.GC.KeepAlive (p0);
            }
        }

        static Delegate? cb_getEncoded;
        static Delegate GetGetEncodedHandler()
        {
            // Created once on first request. The PP_L shape returns a reference, here a Java byte
            // array.
            if (cb_getEncoded == null)
                cb_getEncoded = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetEncoded);
            return cb_getEncoded;

        }

        /// <summary>
        /// NewArray copies the managed override's byte array into a new Java byte array for the
        /// Java caller.
        /// </summary>
        static IntPtr n_GetEncoded(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetEncoded());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getEncoded' and count(parameter)=0]"
        [Register("getEncoded", "()[B", "GetGetEncodedHandler")]
        public virtual unsafe byte[] GetEncoded()
        {
            // GetArray copies the Java byte array into a new managed array and releases the
            // reference, so the caller may change the result freely. Each call crosses JNI and
            // copies every byte, so a caller reading it repeatedly can keep the first result.
            const string __id = "getEncoded.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return (byte[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate? cb_getExpression;
        static Delegate GetGetExpressionHandler()
        {
            if (cb_getExpression == null)
                cb_getExpression = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetExpression);
            return cb_getExpression;

        }

        static int n_GetExpression(IntPtr jnienv, IntPtr native__this)
        {
            // Forwards Java's getExpression call to the managed GetExpression, which may be
            // overridden.
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetExpression();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getExpression' and count(parameter)=0]"
        [Register("getExpression", "()I", "GetGetExpressionHandler")]
        public virtual unsafe int GetExpression()
        {
            // The expression is returned as an int, to compare with the Int16 Expression constants
            // rather than Expression objects.
            const string __id = "getExpression.()I";
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Unlike the other categories, eye color is returned as an object, so this connector uses
        /// the PP_L shape.
        /// </summary>
        static Delegate? cb_getEyeColor;
        static Delegate GetGetEyeColorHandler()
        {
            if (cb_getEyeColor == null)
                cb_getEyeColor = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetEyeColor);
            return cb_getEyeColor;

        }

        static IntPtr n_GetEyeColor(IntPtr jnienv, IntPtr native__this)
        {
            // Gives the Java caller a new local reference to the EyeColor object the managed
            // override returned.
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetEyeColor());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getEyeColor' and count(parameter)=0]"
        [Register("getEyeColor", "()Lorg/jmrtd/lds/FaceImageInfo$EyeColor;", "GetGetEyeColorHandler")]
        public virtual unsafe global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor GetEyeColor()
        {
            // The result's runtime type is a concrete EyeColor peer such as EyeColorInvoker,
            // because EyeColor is abstract.
            const string __id = "getEyeColor.()Lorg/jmrtd/lds/FaceImageInfo$EyeColor;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo.EyeColor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate? cb_getFaceImageType;
        static Delegate GetGetFaceImageTypeHandler()
        {
            if (cb_getFaceImageType == null)
                cb_getFaceImageType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetFaceImageType);
            return cb_getFaceImageType;

        }

        static int n_GetFaceImageType(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetFaceImageType();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getFaceImageType' and count(parameter)=0]"
        [Register("getFaceImageType", "()I", "GetGetFaceImageTypeHandler")]
        public virtual unsafe int GetFaceImageType()
        {
            // Returns an int from the FACE_IMAGE_TYPE group, in which 0 means Basic, not
            // unspecified.
            const string __id = "getFaceImageType.()I";
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        static Delegate? cb_getFeaturePoints;
        static Delegate GetGetFeaturePointsHandler()
        {
            if (cb_getFeaturePoints == null)
                cb_getFeaturePoints = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetFeaturePoints);
            return cb_getFeaturePoints;

        }

        static IntPtr n_GetFeaturePoints(IntPtr jnienv, IntPtr native__this)
        {
            // Builds a Java FeaturePoint array from the managed override's result for the Java
            // caller.
            return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetFeaturePoints());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getFeaturePoints' and count(parameter)=0]"
        [Register("getFeaturePoints", "()[Lorg/jmrtd/lds/FaceImageInfo$FeaturePoint;", "GetGetFeaturePointsHandler")]
        public virtual unsafe global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint[] GetFeaturePoints()
        {
            // GetArray creates a new managed array of FeaturePoint wrappers, one per Java element.
            // Replacing an element in it does not change the Java object's points.
            const string __id = "getFeaturePoints.()[Lorg/jmrtd/lds/FaceImageInfo$FeaturePoint;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return (global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Jmrtd.Lds.FaceImageInfo.FeaturePoint));
        }

        static Delegate? cb_getHairColor;
        static Delegate GetGetHairColorHandler()
        {
            if (cb_getHairColor == null)
                cb_getHairColor = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetHairColor);
            return cb_getHairColor;

        }

        static int n_GetHairColor(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetHairColor();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getHairColor' and count(parameter)=0]"
        [Register("getHairColor", "()I", "GetGetHairColorHandler")]
        public virtual unsafe int GetHairColor()
        {
            // Returns an int. 255 stands for HairColorUnknown, so a range check limited to 0 to 9
            // misses it.
            const string __id = "getHairColor.()I";
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        static Delegate? cb_getImageDataType;
        static Delegate GetGetImageDataTypeHandler()
        {
            if (cb_getImageDataType == null)
                cb_getImageDataType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetImageDataType);
            return cb_getImageDataType;

        }

        static int n_GetImageDataType(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetImageDataType();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getImageDataType' and count(parameter)=0]"
        [Register("getImageDataType", "()I", "GetGetImageDataTypeHandler")]
        public virtual unsafe int GetImageDataType()
        {
            // Returns 0 or 1 for the two image data types. This group has no unspecified code.
            const string __id = "getImageDataType.()I";
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        static Delegate? cb_getPoseAngle;
        static Delegate GetGetPoseAngleHandler()
        {
            if (cb_getPoseAngle == null)
                cb_getPoseAngle = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetPoseAngle);
            return cb_getPoseAngle;

        }

        static IntPtr n_GetPoseAngle(IntPtr jnienv, IntPtr native__this)
        {
            // Copies the managed int array into a new Java int array for the Java caller.
            return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPoseAngle());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getPoseAngle' and count(parameter)=0]"
        [Register("getPoseAngle", "()[I", "GetGetPoseAngleHandler")]
        public virtual unsafe int[] GetPoseAngle()
        {
            // The pose angles come back as a new managed int array copied from Java. Its length is
            // set by the Java object, and changing it does not affect that object.
            const string __id = "getPoseAngle.()[I";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return (int[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
        }

        static Delegate? cb_getPoseAngleUncertainty;
        static Delegate GetGetPoseAngleUncertaintyHandler()
        {
            if (cb_getPoseAngleUncertainty == null)
                cb_getPoseAngleUncertainty = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetPoseAngleUncertainty);
            return cb_getPoseAngleUncertainty;

        }

        static IntPtr n_GetPoseAngleUncertainty(IntPtr jnienv, IntPtr native__this)
        {
            // Same copying as GetPoseAngle's callback: a new Java int array is built from the
            // managed result.
            return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPoseAngleUncertainty());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getPoseAngleUncertainty' and count(parameter)=0]"
        [Register("getPoseAngleUncertainty", "()[I", "GetGetPoseAngleUncertaintyHandler")]
        public virtual unsafe int[] GetPoseAngleUncertainty()
        {
            // Returns a new copy of the Java uncertainty array on every call, so two calls give
            // two independent arrays.
            const string __id = "getPoseAngleUncertainty.()[I";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return (int[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
        }

        static Delegate? cb_getSourceType;
        static Delegate GetGetSourceTypeHandler()
        {
            if (cb_getSourceType == null)
                cb_getSourceType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetSourceType);
            return cb_getSourceType;

        }

        static int n_GetSourceType(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSourceType();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='getSourceType' and count(parameter)=0]"
        [Register("getSourceType", "()I", "GetGetSourceTypeHandler")]
        public virtual unsafe int GetSourceType()
        {
            // Returns an int in the SOURCE_TYPE range, where 1 and 4 are the unknown-source
            // variants for photo and video.
            const string __id = "getSourceType.()I";
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        static Delegate? cb_hashCode;
        static Delegate GetGetHashCodeHandler()
        {
            if (cb_hashCode == null)
                cb_hashCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetHashCode);
            return cb_hashCode;

        }

        static int n_GetHashCode(IntPtr jnienv, IntPtr native__this)
        {
            // Forwards Java hashCode to the managed GetHashCode, which may be overridden.
            return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetHashCode();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='hashCode' and count(parameter)=0]"
        [Register("hashCode", "()I", "GetGetHashCodeHandler")]
        public override unsafe int GetHashCode()
        {
            // Both GetHashCode and Equals forward to Java, so they agree with each other only as
            // far as Java's equals and hashCode agree.
            const string __id = "hashCode.()I";
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Caches the readObject callback, which receives one InputStream argument and returns
        /// nothing.
        /// </summary>
        static Delegate? cb_readObject_Ljava_io_InputStream_;
        static Delegate GetReadObject_Ljava_io_InputStream_Handler()
        {
            if (cb_readObject_Ljava_io_InputStream_ == null)
                cb_readObject_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_ReadObject_Ljava_io_InputStream_);
            return cb_readObject_Ljava_io_InputStream_;

        }

        /// <summary>
        /// Wraps the incoming Java InputStream as a borrowed .NET Stream with DoNotTransfer,
        /// because the Java caller still owns the reference.
        /// </summary>
        static void n_ReadObject_Ljava_io_InputStream_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ReadObject(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='readObject' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
        [Register("readObject", "(Ljava/io/InputStream;)V", "GetReadObject_Ljava_io_InputStream_Handler")]
        protected unsafe virtual void ReadObject (global::System.IO.Stream p0)
        {
            // Wraps p0 as a Java InputStream so the Java readObject can pull its bytes from the
            // managed stream.
            var native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("readObject.(Ljava/io/InputStream;)V", this, __args);
            } finally {
                // The adapter reference is freed whether readObject returns or throws, and p0 is
                // left open for the caller.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        static Delegate? cb_toString;
        static Delegate GetToStringHandler()
        {
            if (cb_toString == null)
                cb_toString = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ToString);
            return cb_toString;

        }

        static IntPtr n_ToString(IntPtr jnienv, IntPtr native__this)
        {
            // NewString gives the Java caller its own string reference built from the managed
            // override's text.
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToString());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='toString' and count(parameter)=0]"
        [Register("toString", "()Ljava/lang/String;", "GetToStringHandler")]
        public override unsafe string? ToString ()
        {
            // Returns Java's toString text copied into a managed string. The nullable return type
            // allows for a null Java result.
            const string __id = "toString.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate? cb_writeObject_Ljava_io_OutputStream_;
        static Delegate GetWriteObject_Ljava_io_OutputStream_Handler()
        {
            if (cb_writeObject_Ljava_io_OutputStream_ == null)
                cb_writeObject_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_WriteObject_Ljava_io_OutputStream_);
            return cb_writeObject_Ljava_io_OutputStream_;

        }

        /// <summary>
        /// Wraps the Java OutputStream as a borrowed .NET Stream, so a managed override writes
        /// straight into Java's stream.
        /// </summary>
        static void n_WriteObject_Ljava_io_OutputStream_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.WriteObject(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='writeObject' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
        [Register("writeObject", "(Ljava/io/OutputStream;)V", "GetWriteObject_Ljava_io_OutputStream_Handler")]
        public virtual unsafe void WriteObject (global::System.IO.Stream p0)
        {
            // OutputStreamAdapter presents p0 to Java as an OutputStream, so bytes Java writes
            // land in p0. p0 is neither flushed nor closed here.
            var native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle(p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("writeObject.(Ljava/io/OutputStream;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        static Delegate? cb_readImage_Ljava_io_InputStream_J;
        static Delegate GetReadImage_Ljava_io_InputStream_JHandler()
        {
            if (cb_readImage_Ljava_io_InputStream_J == null)
                cb_readImage_Ljava_io_InputStream_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLJ_V) n_ReadImage_Ljava_io_InputStream_J);
            return cb_readImage_Ljava_io_InputStream_J;

        }

        /// <summary>
        /// The long argument p1 passes through unchanged, and only the stream needs wrapping.
        /// </summary>
        static void n_ReadImage_Ljava_io_InputStream_J(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ReadImage(p0, p1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='readImage' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='long']]"
        [Register("readImage", "(Ljava/io/InputStream;J)V", "GetReadImage_Ljava_io_InputStream_JHandler")]
        protected unsafe virtual void ReadImage (global::System.IO.Stream p0, long p1)
        {
            // The stream is wrapped for Java, and the long goes directly into the second argument
            // slot.
            var native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                // Slot 1 holds the 64-bit value, matching the J in the "(Ljava/io/InputStream;J)V"
                // signature.
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("readImage.(Ljava/io/InputStream;J)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("setHeight", "(I)V", "")]
        protected unsafe void SetHeight (int p0)
        {
            // The setters have an empty connector and use InvokeNonvirtualVoidMethod. They always
            // run FaceImageInfo's Java setHeight, even when a Java subclass overrides it, and a
            // managed subclass cannot override them.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHeight.(I)V", this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='setImageBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register("setImageBytes", "([B)V", "")]
        protected unsafe void SetImageBytes(byte[] p0)
        {
            // Copies p0 into a new Java byte array, which Java setImageBytes receives.
            var native_p0 = JNIEnv.NewArray(p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setImageBytes.([B)V", this, __args);
            } finally {
                // After the call, the Java array's contents are copied back into p0 and the local
                // reference is freed. Both steps are skipped when p0 is null.
                if (p0 != null) {
                    JNIEnv.CopyArray(native_p0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }

                global::System.GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='setMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setMimeType", "(Ljava/lang/String;)V", "")]
        protected unsafe void SetMimeType (string? p0)
        {
            // The nullable parameter lets a caller pass null. That null reaches Java setMimeType
            // through NewString.
            var native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMimeType.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("setType", "(I)V", "")]
        protected unsafe void SetType(int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // This non-virtual call writes the type through FaceImageInfo's own Java setType.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setType.(I)V", this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='setWidth' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("setWidth", "(I)V", "")]
        protected unsafe void SetWidth (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // This non-virtual call writes the width through FaceImageInfo's own Java setWidth.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setWidth.(I)V", this, __args);
        }

        static Delegate? cb_writeImage_Ljava_io_OutputStream_;
        static Delegate GetWriteImage_Ljava_io_OutputStream_Handler()
        {
            if (cb_writeImage_Ljava_io_OutputStream_ == null)
                cb_writeImage_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_WriteImage_Ljava_io_OutputStream_);
            return cb_writeImage_Ljava_io_OutputStream_;

        }

        /// <summary>
        /// Wraps the Java OutputStream for the managed WriteImage override without taking ownership
        /// of it.
        /// </summary>
        static void n_WriteImage_Ljava_io_OutputStream_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.FaceImageInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.WriteImage(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='FaceImageInfo']/method[@name='writeImage' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
        [Register("writeImage", "(Ljava/io/OutputStream;)V", "GetWriteImage_Ljava_io_OutputStream_Handler")]
        protected virtual unsafe void WriteImage (global::System.IO.Stream p0)
        {
            // Presents p0 to Java as an OutputStream for writeImage. The adapter reference is
            // freed afterwards, but p0 stays open.
            var native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle(p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("writeImage.(Ljava/io/OutputStream;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// This is FaceImageInfo's member cache for its own Java class. Each nested wrapper builds
        /// a separate cache for its own Java class.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/FaceImageInfo", typeof (FaceImageInfo));
    }
}
