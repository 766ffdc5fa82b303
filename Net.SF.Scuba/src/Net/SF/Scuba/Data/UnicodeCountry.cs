/*
 * Wraps the Java class net/sf/scuba/data/UnicodeCountry for C# through JNI, without emitting a
 * Java-side wrapper class of its own. A long run of static properties each reads one static Java
 * field whose declared type is Country and returns a managed wrapper for it. Values fetches the
 * whole array from the Java static method values. Name, Nationality, CompareTo, ToAlpha2Code,
 * ToAlpha3Code and ValueOf forward C# calls to the Java methods with matching signatures. The
 * paired n_ methods and their cached delegates carry calls the other way when Java invokes an
 * override written in a managed subclass. Every Java field or method lookup here goes through the
 * single static _members table, keyed by the Java class name and this managed type.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Net.SF.Scuba.Data
{
    /// <summary>
    /// Binds this type to the Java class net/sf/scuba/data/UnicodeCountry. DoNotGenerateAcw = true
    /// keeps the build from emitting a Java callable wrapper for it, because the Java class already
    /// exists and its objects are only wrapped here. The static Country properties below are listed
    /// alphabetically by Java field name, so a new one belongs in sequence.
    /// </summary>
    [Register("net/sf/scuba/data/UnicodeCountry", DoNotGenerateAcw = true)]
    public class UnicodeCountry : Country
    {
        /// <summary>
        /// The Register name is the exact, case-sensitive name of the Java static field, and it
        /// must equal the text before the first dot of the lookup string in the getter. Renaming
        /// the C# property alone is harmless, but changing only one of the two strings makes the
        /// field lookup fail on the first read.
        /// </summary>
        [Register("AD")]
        public static new Country Ad
        {
            // Only a getter exists, so the Java field can be read from C# but never assigned
            // through this property.
            get
            {
                // Trace of a read: GetObjectValue takes "AD.Lnet/sf/scuba/data/Country;" and
                // splits it into the field name AD and the JNI type signature
                // Lnet/sf/scuba/data/Country;. It finds that static field on the class held by
                // _members and returns a local reference to the field's value. The Handle of that
                // reference goes to GetObject<Country>, and TransferLocalRef hands the local
                // reference over, so it is deleted once the wrapper holds its own reference rather
                // than lingering until the JNI frame unwinds.
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AD.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The new modifier hides a static member of the same name inherited from Country.
        /// UnicodeCountry.Ae therefore reads the field through this class's own _members, built for
        /// net/sf/scuba/data/UnicodeCountry, rather than through Country's table.
        /// </summary>
        [Register("AE")]
        public static new Country Ae
        {
            get
            {
                // Nothing is cached on the managed side, so every read of Ae performs a JNI static
                // field read plus a wrapper lookup. Code that uses one of these values repeatedly,
                // for example in a loop, pays that cost each time unless it keeps the result in a
                // local.
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The lookup string names the field's declared Java type, Country, not UnicodeCountry. The
        /// static type of the result is therefore Country, and callers need a cast to reach members
        /// that only UnicodeCountry has.
        /// </summary>
        [Register("AF")]
        public static new Country Af
        {
            get
            {
                // If the Java field holds null, the returned handle is zero and GetObject yields
                // null, even though the property type is not marked nullable.
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// If no static field with this name and type can be reached from the UnicodeCountry class,
        /// the JNI lookup raises NoSuchFieldError. That error surfaces in C# as an exception from
        /// this getter rather than as a null result.
        /// </summary>
        [Register("AG")]
        public static new Country Ag
        {
            get
            {
                // JNI static field resolution also searches superclasses. A field declared on
                // Country therefore still resolves through this class's _members, which is set up
                // for UnicodeCountry.
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Every entry in this run has the same three parts: the Register attribute, a static
        /// getter, and a one-line field read. A new entry needs all three, with the same field name
        /// in the attribute and in the lookup string.
        /// </summary>
        [Register("AI")]
        public static new Country Ai
        {
            get
            {
                // The first read of any static member here runs the type's static initialization,
                // which builds _members before GetObjectValue uses it. _members being declared at
                // the bottom of the class does not change this.
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Calling Dispose on the wrapper returned here releases only that wrapper's reference. The
        /// Java static field keeps its object, and the next read wraps it again.
        /// </summary>
        [Register("AL")]
        public static new Country Al
        {
            get
            {
                // GetObject first looks for an existing managed peer of the Java object. Two reads
                // of the same property may therefore return the same wrapper, so code must not
                // rely on getting a fresh instance each time.
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AM")]
        public static new Country Am
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Each property name is the Java field name with its second letter lowercased, so AN
        /// becomes An. The Register attribute, not the property name, is what ties the property to
        /// the Java field.
        /// </summary>
        [Register("AN")]
        public static new Country An
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AO")]
        public static new Country Ao
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AQ")]
        public static new Country Aq
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AQ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AR")]
        public static new Country Ar
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The property is named As, not as. C# keywords are lowercase, so the capitalized names
        /// for the fields AS, DO, IN and IS are all valid identifiers without an @ prefix.
        /// </summary>
        [Register("AS")]
        public static new Country As
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AT")]
        public static new Country At
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AU")]
        public static new Country Au
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AW")]
        public static new Country Aw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AX")]
        public static new Country Ax
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AX.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("AZ")]
        public static new Country Az
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("AZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BA")]
        public static new Country Ba
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BB")]
        public static new Country Bb
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BB.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BD")]
        public static new Country Bd
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BD.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BE")]
        public static new Country Be
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BF")]
        public static new Country Bf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BG")]
        public static new Country Bg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BH")]
        public static new Country Bh
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BI")]
        public static new Country Bi
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BJ")]
        public static new Country Bj
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BJ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BL")]
        public static new Country Bl
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BM")]
        public static new Country Bm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BN")]
        public static new Country Bn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BO")]
        public static new Country Bo
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BR")]
        public static new Country Br
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BS")]
        public static new Country Bs
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BT")]
        public static new Country Bt
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BV")]
        public static new Country Bv
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BV.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BW")]
        public static new Country Bw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BY")]
        public static new Country By
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("BZ")]
        public static new Country Bz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("BZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CA")]
        public static new Country Ca
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CC")]
        public static new Country Cc
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CD")]
        public static new Country Cd
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CD.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CF")]
        public static new Country Cf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CG")]
        public static new Country Cg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CH")]
        public static new Country Ch
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CI")]
        public static new Country Ci
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CK")]
        public static new Country Ck
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CL")]
        public static new Country Cl
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CM")]
        public static new Country Cm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CN")]
        public static new Country Cn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CO")]
        public static new Country Co
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CR")]
        public static new Country Cr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CU")]
        public static new Country Cu
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CV")]
        public static new Country Cv
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CV.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CX")]
        public static new Country Cx
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CX.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CY")]
        public static new Country Cy
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("CZ")]
        public static new Country Cz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("CZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DE")]
        public static new Country De
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("DE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DJ")]
        public static new Country Dj
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("DJ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DK")]
        public static new Country Dk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("DK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DM")]
        public static new Country Dm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("DM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DO")]
        public static new Country Do
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("DO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("DZ")]
        public static new Country Dz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("DZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("EC")]
        public static new Country Ec
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("EC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("EE")]
        public static new Country Ee
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("EE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("EG")]
        public static new Country Eg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("EG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("EH")]
        public static new Country Eh
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("EH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ER")]
        public static new Country Er
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ER.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ES")]
        public static new Country Es
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ES.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ET")]
        public static new Country Et
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ET.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FI")]
        public static new Country Fi
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("FI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FJ")]
        public static new Country Fj
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("FJ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FK")]
        public static new Country Fk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("FK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FM")]
        public static new Country Fm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("FM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FO")]
        public static new Country Fo
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("FO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("FR")]
        public static new Country Fr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("FR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GA")]
        public static new Country Ga
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GB")]
        public static new Country Gb
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GB.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GD")]
        public static new Country Gd
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GD.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GE")]
        public static new Country Ge
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GF")]
        public static new Country Gf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GG")]
        public static new Country Gg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GH")]
        public static new Country Gh
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GI")]
        public static new Country Gi
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GL")]
        public static new Country Gl
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GM")]
        public static new Country Gm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GN")]
        public static new Country Gn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GP")]
        public static new Country Gp
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GP.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GQ")]
        public static new Country Gq
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GQ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GR")]
        public static new Country Gr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GS")]
        public static new Country Gs
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GT")]
        public static new Country Gt
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GU")]
        public static new Country Gu
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GW")]
        public static new Country Gw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("GY")]
        public static new Country Gy
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("GY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HK")]
        public static new Country Hk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("HK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HM")]
        public static new Country Hm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("HM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HN")]
        public static new Country Hn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("HN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HR")]
        public static new Country Hr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("HR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HT")]
        public static new Country Ht
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("HT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("HU")]
        public static new Country Hu
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("HU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ID")]
        public static new Country Id
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ID.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IE")]
        public static new Country Ie
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IL")]
        public static new Country Il
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IM")]
        public static new Country Im
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IN")]
        public static new Country In
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IO")]
        public static new Country Io
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IQ")]
        public static new Country Iq
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IQ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IR")]
        public static new Country Ir
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IS")]
        public static new Country Is
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("IT")]
        public static new Country It
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("IT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("JE")]
        public static new Country Je
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("JE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("JM")]
        public static new Country Jm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("JM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("JO")]
        public static new Country Jo
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("JO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("JP")]
        public static new Country Jp
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("JP.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KE")]
        public static new Country Ke
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KG")]
        public static new Country Kg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KH")]
        public static new Country Kh
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KI")]
        public static new Country Ki
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KM")]
        public static new Country Km
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KN")]
        public static new Country Kn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KP")]
        public static new Country Kp
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KP.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KR")]
        public static new Country Kr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KW")]
        public static new Country Kw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KY")]
        public static new Country Ky
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("KZ")]
        public static new Country Kz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("KZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LA")]
        public static new Country La
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LB")]
        public static new Country Lb
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LB.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LC")]
        public static new Country Lc
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LI")]
        public static new Country Li
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LK")]
        public static new Country Lk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LR")]
        public static new Country Lr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LS")]
        public static new Country Ls
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LT")]
        public static new Country Lt
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LU")]
        public static new Country Lu
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LV")]
        public static new Country Lv
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LV.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("LY")]
        public static new Country Ly
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("LY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MA")]
        public static new Country Ma
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MC")]
        public static new Country Mc
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MD")]
        public static new Country Md
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MD.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ME")]
        public static new Country Me
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ME.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MF")]
        public static new Country Mf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MG")]
        public static new Country Mg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MH")]
        public static new Country Mh
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MK")]
        public static new Country Mk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ML")]
        public static new Country Ml
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ML.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MM")]
        public static new Country Mm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MN")]
        public static new Country Mn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MO")]
        public static new Country Mo
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MP")]
        public static new Country Mp
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MP.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MQ")]
        public static new Country Mq
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MQ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MR")]
        public static new Country Mr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MS")]
        public static new Country Ms
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MT")]
        public static new Country Mt
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MU")]
        public static new Country Mu
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MV")]
        public static new Country Mv
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MV.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MW")]
        public static new Country Mw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MX")]
        public static new Country Mx
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MX.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MY")]
        public static new Country My
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("MZ")]
        public static new Country Mz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("MZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NA")]
        public static new Country Na
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NC")]
        public static new Country Nc
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NE")]
        public static new Country Ne
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NF")]
        public static new Country Nf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NG")]
        public static new Country Ng
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NI")]
        public static new Country Ni
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NL")]
        public static new Country Nl
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NO")]
        public static new Country No
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NP")]
        public static new Country Np
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NP.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NR")]
        public static new Country Nr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NU")]
        public static new Country Nu
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("NZ")]
        public static new Country Nz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("NZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("OM")]
        public static new Country Om
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("OM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PA")]
        public static new Country Pa
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PE")]
        public static new Country Pe
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PF")]
        public static new Country Pf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PG")]
        public static new Country Pg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PH")]
        public static new Country Ph
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PK")]
        public static new Country Pk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PL")]
        public static new Country Pl
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PM")]
        public static new Country Pm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PN")]
        public static new Country Pn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PR")]
        public static new Country Pr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PS")]
        public static new Country Ps
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PT")]
        public static new Country Pt
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PW")]
        public static new Country Pw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("PY")]
        public static new Country Py
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("PY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("QA")]
        public static new Country Qa
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("QA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RE")]
        public static new Country Re
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("RE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RO")]
        public static new Country Ro
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("RO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RS")]
        public static new Country Rs
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("RS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RU")]
        public static new Country Ru
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("RU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RW")]
        public static new Country Rw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("RW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SA")]
        public static new Country Sa
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SB")]
        public static new Country Sb
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SB.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SC")]
        public static new Country Sc
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SD")]
        public static new Country Sd
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SD.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SE")]
        public static new Country Se
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SG")]
        public static new Country Sg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SH")]
        public static new Country Sh
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SI")]
        public static new Country Si
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SJ")]
        public static new Country Sj
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SJ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SK")]
        public static new Country Sk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SL")]
        public static new Country Sl
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SM")]
        public static new Country Sm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SN")]
        public static new Country Sn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SO")]
        public static new Country So
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SR")]
        public static new Country Sr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ST")]
        public static new Country St
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ST.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SV")]
        public static new Country Sv
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SV.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SY")]
        public static new Country Sy
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("SZ")]
        public static new Country Sz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("SZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TC")]
        public static new Country Tc
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TD")]
        public static new Country Td
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TD.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TF")]
        public static new Country Tf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TG")]
        public static new Country Tg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TH")]
        public static new Country Th
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TH.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TJ")]
        public static new Country Tj
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TJ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TK")]
        public static new Country Tk
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TK.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TL")]
        public static new Country Tl
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TL.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TM")]
        public static new Country Tm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TN")]
        public static new Country Tn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TO")]
        public static new Country To
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TO.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TR")]
        public static new Country Tr
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TR.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TT")]
        public static new Country Tt
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TV")]
        public static new Country Tv
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TV.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TW")]
        public static new Country Tw
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("TZ")]
        public static new Country Tz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("TZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("UA")]
        public static new Country Ua
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("UA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("UG")]
        public static new Country Ug
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("UG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("UM")]
        public static new Country Um
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("UM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("US")]
        public static new Country Us
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("US.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("UY")]
        public static new Country Uy
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("UY.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("UZ")]
        public static new Country Uz
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("UZ.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("VA")]
        public static new Country Va
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("VA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("VC")]
        public static new Country Vc
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("VC.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("VE")]
        public static new Country Ve
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("VE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("VG")]
        public static new Country Vg
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("VG.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("VI")]
        public static new Country Vi
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("VI.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("VN")]
        public static new Country Vn
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("VN.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("VU")]
        public static new Country Vu
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("VU.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("WF")]
        public static new Country Wf
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("WF.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("WS")]
        public static new Country Ws
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("WS.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("YE")]
        public static new Country Ye
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("YE.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("YT")]
        public static new Country Yt
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("YT.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ZA")]
        public static new Country Za
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ZA.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ZM")]
        public static new Country Zm
        {
            get
            {
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ZM.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// ZW is the last field in the alphabetical run. An entry added after it still needs the
        /// Register name, the property name (ZW becomes Zw) and the lookup prefix kept in step.
        /// </summary>
        [Register("ZW")]
        public static new Country Zw
        {
            get
            {
                // The same single-field read as every getter above: the local reference from
                // GetObjectValue is handed to GetObject and released there.
                return Object.GetObject<Country>(_members.StaticFields.GetObjectValue("ZW.Lnet/sf/scuba/data/Country;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// JNI class handle for net/sf/scuba/data/UnicodeCountry, taken from _members. The new
        /// modifier hides Country's class_ref, so code asking UnicodeCountry for its class gets
        /// this class rather than Country's. The handle belongs to _members, and callers must not
        /// delete it.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the static table so that base-class code in Java.Lang.Object, and the member
        /// calls it makes, resolve fields and methods against UnicodeCountry. The two attributes
        /// hide this plumbing from the debugger and from editor completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, this reports which Java class and managed type the wrapper
        /// stands for. A managed subclass that does not override them reports UnicodeCountry's
        /// values, which lets the runtime tell it apart from the bound type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// ManagedPeerType is typeof(UnicodeCountry), as passed to _members below. The instance
        /// Invoke calls compare an object's threshold type with this type. An exact UnicodeCountry
        /// gets a normal virtual Java call. A managed subclass gets a non-virtual call to
        /// UnicodeCountry's Java method, so a subclass override that calls base.Name does not loop
        /// back into itself through Java and n_GetName.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// The runtime calls this when it wraps an existing Java object, for example from GetObject
        /// in the getters above. javaReference is the JNI handle, and transfer says whether this
        /// wrapper takes over that reference or must make its own. It is protected and is the only
        /// constructor, so C# code cannot create a UnicodeCountry directly, and subclasses must
        /// chain to it.
        /// </summary>
        protected UnicodeCountry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached connector delegate for getName. It stays null until GetGetNameHandler first runs,
        /// after which that call keeps returning the same delegate.
        /// </summary>
        static Delegate? cb_getName;

#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Name names this method as its connector. The runtime looks it
        /// up by that name when it registers native methods for a Java class created for a managed
        /// subclass. Nothing in C# calls it directly, which is also why unused-member warnings are
        /// switched off around this block.
        /// </summary>
        static Delegate GetGetNameHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetName so that a managed exception thrown
            // inside it becomes a Java exception instead of crossing the JNI boundary unhandled.
            // The cast fixes the shape (environment, receiver) to a returned string handle.
            if (cb_getName is null)
                cb_getName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// Java reaches this when getName is called on a Java object whose managed peer overrides
        /// Name. jnienv is the calling thread's JNI environment, and native__this is the Java
        /// receiver.
        /// </summary>
        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this is a local reference owned by the JNI
            // call frame, which the peer lookup must not delete. Name is virtual, so a subclass
            // override runs here. NewString then makes a new Java string local reference that JNI
            // returns to the Java caller.
            return JNIEnv.NewString(Object.GetObject<UnicodeCountry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Name);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java method getName. Overriding it in a managed subclass changes what
        /// both C# callers and, through n_GetName, Java callers see.
        /// </summary>
        public override unsafe string Name
        {
            // The three arguments are the Java method name, its JNI signature (no parameters,
            // returns String) and the connector method name, which must match GetGetNameHandler
            // exactly.
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get
            {
                // The id joins the method name and the signature with a dot. _members resolves the
                // Java method from it, so it must stay in step with the Register attribute above.
                const string __id = "getName.()Ljava/lang/String;";

                // The argument pointer is null because getName takes no parameters. _members
                // chooses virtual or non-virtual dispatch as described at ThresholdType.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetString turns the returned local reference into a .NET string and, with
                // TransferLocalRef, deletes that reference. A null Java result comes back as null;
                // the ! operator only silences the compiler.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Connector cache for getNationality, filled on first use the same way as cb_getName.
        /// </summary>
        static Delegate? cb_getNationality;

#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register on Nationality's getter, so renaming it breaks
        /// registration of subclass overrides.
        /// </summary>
        static Delegate GetGetNationalityHandler()
        {
            if (cb_getNationality is null)
                cb_getNationality = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetNationality);
            return cb_getNationality;
        }

        /// <summary>
        /// Mirrors n_GetName: it finds the peer without taking ownership of native__this, reads the
        /// virtual Nationality, and returns a new Java string reference.
        /// </summary>
        static IntPtr n_GetNationality(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Object.GetObject<UnicodeCountry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Nationality);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to Java getNationality with the same dispatch and string conversion as Name.
        /// </summary>
        public override unsafe string Nationality
        {
            // The signature takes no parameters and returns String, like getName; only the method
            // name and the connector differ.
            [Register("getNationality", "()Ljava/lang/String;", "GetGetNationalityHandler")]
            get
            {
                const string __id = "getNationality.()Ljava/lang/String;";

                // If the Java method throws, this Invoke call raises it as a managed exception,
                // and GetString on the next line is never reached.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Connector cache for compareTo. Its delegate takes three handles (environment, receiver,
        /// argument) and returns an int.
        /// </summary>
        static Delegate? cb_compareTo_Lnet_sf_scuba_data_Country_;

#pragma warning disable 0169
        /// <summary>
        /// Referenced by name from the Register on CompareTo. It creates the wrapped delegate only
        /// on the first call.
        /// </summary>
        static Delegate GetCompareTo_Lnet_sf_scuba_data_Country_Handler()
        {
            // The Func<IntPtr, IntPtr, IntPtr, int> cast must match n_CompareTo's parameter list,
            // and the int result passes straight back to Java with no conversion.
            if (cb_compareTo_Lnet_sf_scuba_data_Country_ is null)
                cb_compareTo_Lnet_sf_scuba_data_Country_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>)n_CompareTo_Lnet_sf_scuba_data_Country_);
            return cb_compareTo_Lnet_sf_scuba_data_Country_;
        }

        /// <summary>
        /// Receives both the receiver and the Country argument as JNI local references owned by the
        /// Java call frame.
        /// </summary>
        static int n_CompareTo_Lnet_sf_scuba_data_Country_(IntPtr jnienv, IntPtr native__this, IntPtr native_o)
        {
            // DoNotTransfer leaves the receiver reference to JNI, which frees it when this native
            // method returns.
            var __this = Object.GetObject<UnicodeCountry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null Java argument arrives as a zero handle, and GetObject gives null; the ! only
            // silences the compiler. CompareTo can therefore receive null here, which its Country?
            // parameter allows.
            var o = Object.GetObject<Country>(native_o, JniHandleOwnership.DoNotTransfer)!;
            // CompareTo is virtual, so a managed subclass override decides the value that Java
            // sees.
            int __ret = __this.CompareTo(o);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Declared virtual rather than override, so compareTo enters the C# hierarchy at this
        /// class. Its JNI signature takes a Country and returns an int.
        /// </summary>
        [Register("compareTo", "(Lnet/sf/scuba/data/Country;)I", "GetCompareTo_Lnet_sf_scuba_data_Country_Handler")]
        public virtual unsafe int CompareTo(Country? o)
        {
            // Must match the name and signature in the Register attribute, because _members
            // resolves the Java method from this id.
            const string __id = "compareTo.(Lnet/sf/scuba/data/Country;)I";
            // The try/finally exists so that o stays alive until the JNI call has finished.
            try
            {
                // stackalloc reserves one argument slot on the stack, so there is nothing to
                // allocate on the heap or free afterwards. This pointer use is what the unsafe
                // modifier is needed for.
                var __args = stackalloc JniArgumentValue[1];
                // A null o is passed as a zero handle, which JNI treats as a Java null; what
                // compareTo then does is up to the Java side. A non-null o is cast to
                // Java.Lang.Object only to read its Handle.
                __args[0] = new JniArgumentValue((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object)o).Handle);
                // The Java compareTo result is returned as is, with no mapping to -1, 0 or 1.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }
            finally
            {
                // Without KeepAlive, o could become unreachable once its handle is copied into
                // __args. The collector could then finalize the wrapper and release its Java
                // reference while the JNI call is still using it.
                GC.KeepAlive(o);
            }
        }

        /// <summary>
        /// Connector cache for toAlpha2Code, with the same two-handle-in, string-handle-out shape
        /// as the getName connector.
        /// </summary>
        static Delegate? cb_toAlpha2Code;

#pragma warning disable 0169
        /// <summary>
        /// Named by the Register on ToAlpha2Code, and it must keep this exact name.
        /// </summary>
        static Delegate GetToAlpha2CodeHandler()
        {
            if (cb_toAlpha2Code is null)
                cb_toAlpha2Code = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToAlpha2Code);
            return cb_toAlpha2Code;
        }

        /// <summary>
        /// Unlike n_GetName, this calls a method rather than a property getter, but the ownership
        /// and string conversion are the same.
        /// </summary>
        static IntPtr n_ToAlpha2Code(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Object.GetObject<UnicodeCountry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToAlpha2Code());
        }
#pragma warning restore 0169

        /// <summary>
        /// The Register sits on the override itself, so the runtime finds this class's connector
        /// when a managed subclass overrides ToAlpha2Code further down.
        /// </summary>
        [Register("toAlpha2Code", "()Ljava/lang/String;", "GetToAlpha2CodeHandler")]
        public override unsafe string ToAlpha2Code()
        {
            const string __id = "toAlpha2Code.()Ljava/lang/String;";

            // Dispatch follows the ThresholdType rule, so base.ToAlpha2Code from a subclass
            // reaches UnicodeCountry's Java implementation directly.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // TransferLocalRef releases the Java string reference once it has been copied into a
            // .NET string.
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Connector cache for toAlpha3Code, built lazily like the others.
        /// </summary>
        static Delegate? cb_toAlpha3Code;

#pragma warning disable 0169
        /// <summary>
        /// Referenced by name from the Register on ToAlpha3Code.
        /// </summary>
        static Delegate GetToAlpha3CodeHandler()
        {
            if (cb_toAlpha3Code is null)
                cb_toAlpha3Code = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToAlpha3Code);
            return cb_toAlpha3Code;
        }

        /// <summary>
        /// Reads the managed, possibly overridden ToAlpha3Code and returns its result to Java as a
        /// new string reference.
        /// </summary>
        static IntPtr n_ToAlpha3Code(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Object.GetObject<UnicodeCountry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToAlpha3Code());
        }
#pragma warning restore 0169

        /// <summary>
        /// Same signature as toAlpha2Code: no parameters, returns String.
        /// </summary>
        [Register("toAlpha3Code", "()Ljava/lang/String;", "GetToAlpha3CodeHandler")]
        public override unsafe string ToAlpha3Code()
        {
            const string __id = "toAlpha3Code.()Ljava/lang/String;";

            // A Java exception thrown here surfaces as a managed exception before any string
            // conversion happens.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Connector cache for valueOf, whose delegate returns an int instead of a handle.
        /// </summary>
        static Delegate? cb_valueOf;

#pragma warning disable 0169
        /// <summary>
        /// Named by the Register on ValueOf, and created on first use.
        /// </summary>
        static Delegate GetValueOfHandler()
        {
            if (cb_valueOf is null)
                cb_valueOf = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_ValueOf);
            return cb_valueOf;
        }

        /// <summary>
        /// The int goes back to Java as is, so unlike the string connectors this needs no
        /// NewString.
        /// </summary>
        static int n_ValueOf(IntPtr jnienv, IntPtr native__this)
        {
            return Object.GetObject<UnicodeCountry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ValueOf();
        }
#pragma warning restore 0169

        /// <summary>
        /// JNI signature ()I: no parameters, returns a Java int.
        /// </summary>
        [Register("valueOf", "()I", "GetValueOfHandler")]
        public override unsafe int ValueOf()
        {
            const string __id = "valueOf.()I";

            // InvokeVirtualInt32Method returns a plain int, so there is no reference to release
            // and no conversion step.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// The empty third argument means there is no connector. Java static methods cannot be
        /// overridden, so values has no n_ method and no delegate cache.
        /// </summary>
        [Register("values", "()[Lnet/sf/scuba/data/Country;", "")]
        public static unsafe Country[] Values()
        {
            const string __id = "values.()[Lnet/sf/scuba/data/Country;";

            // StaticMethods calls on the class held by _members with no receiver, and the argument
            // pointer is null because values takes none.
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // GetArray builds a managed Country[] from the returned Java array, treating each
            // element as Country, and TransferLocalRef releases the array reference. The cast is
            // needed because GetArray returns the general Array type.
            return (Country[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Country))!;
        }

        /// <summary>
        /// The single lookup table for this class, keyed by the Java name
        /// net/sf/scuba/data/UnicodeCountry and the managed type UnicodeCountry. Being static
        /// readonly, it is created once during type initialization, before any member here uses it.
        /// Every field read, method call, class_ref, ThresholdClass and ThresholdType value draws
        /// on it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("net/sf/scuba/data/UnicodeCountry", typeof(UnicodeCountry));
    }
}
