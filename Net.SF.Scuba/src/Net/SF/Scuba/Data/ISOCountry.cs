/*
 * Exposes the Java class net/sf/scuba/data/ISOCountry to .NET as a subclass of Country, with all
 * JNI lookups resolved through the shared static _members table. Each static property reads one
 * Java static field of type Country and wraps the returned local reference as a managed Country.
 * Values fetches the whole set as a Java array converted to Country[]. Instance members forward
 * name, nationality, code, numeric value and comparison queries to the matching Java methods on
 * the object's peer. Each overridable instance member also has an n_ callback and a lazily built
 * handler delegate, so that calls from Java can reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.SF.Scuba.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']"
	[global::Android.Runtime.Register ("net/sf/scuba/data/ISOCountry", DoNotGenerateAcw=true)]
	public class ISOCountry : global::Net.SF.Scuba.Data.Country, global::Java.IO.ISerializable {

		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AD']"
		[Register ("AD")]
		public static global::Net.SF.Scuba.Data.Country Ad {
			// Each read of Ad makes a fresh JNI access to the Java static field AD; this getter
			// stores nothing between calls.
			get {
				const string __id = "AD.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AE']"
		[Register ("AE")]
		public static global::Net.SF.Scuba.Data.Country Ae {
			get {
				// Worked key for Ae: 'AE.Lnet/sf/scuba/data/Country;' splits at the dot into the
				// field name AE and the JNI descriptor of type Country.
				const string __id = "AE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AF']"
		[Register ("AF")]
		public static global::Net.SF.Scuba.Data.Country Af {
			get {
				const string __id = "AF.Lnet/sf/scuba/data/Country;";
				// GetObjectValue resolves AF on the Java class that _members is bound to and
				// returns a local JNI reference to the field's current value.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AG']"
		[Register ("AG")]
		public static global::Net.SF.Scuba.Data.Country Ag {
			get {
				const string __id = "AG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the local reference to the new Country wrapper, so the
				// getter itself does not delete __v afterwards.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AI']"
		[Register ("AI")]
		public static global::Net.SF.Scuba.Data.Country Ai {
			// Ai is only the managed spelling; the Java field that is read is AI, and it is chosen
			// by the __id key, not by the property name.
			get {
				const string __id = "AI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AL']"
		[Register ("AL")]
		public static global::Net.SF.Scuba.Data.Country Al {
			get {
				// JNI member names are case-sensitive, so the key keeps the Java spelling AL even
				// though the property is named Al.
				const string __id = "AL.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AM']"
		[Register ("AM")]
		public static global::Net.SF.Scuba.Data.Country Am {
			get {
				const string __id = "AM.Lnet/sf/scuba/data/Country;";
				// The field is static, so no instance is involved; _members.StaticFields serves
				// every constant property in this class.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AN']"
		[Register ("AN")]
		public static global::Net.SF.Scuba.Data.Country An {
			get {
				const string __id = "AN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper is requested as Country, the type named by the field descriptor, not
				// as the narrower ISOCountry.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AO']"
		[Register ("AO")]
		public static global::Net.SF.Scuba.Data.Country Ao {
			// Only a getter exists, so managed code can read the Java field AO through Ao but has
			// no way here to assign it.
			get {
				const string __id = "AO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AQ']"
		[Register ("AQ")]
		public static global::Net.SF.Scuba.Data.Country Aq {
			get {
				// The descriptor after the dot has to match the Java field's declared type; with a
				// different descriptor no field named AQ would be found.
				const string __id = "AQ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AR']"
		[Register ("AR")]
		public static global::Net.SF.Scuba.Data.Country Ar {
			get {
				const string __id = "AR.Lnet/sf/scuba/data/Country;";
				// __v holds a local reference whose sole use is the handle passed to GetObject on
				// the next line.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AS']"
		[Register ("AS")]
		public static global::Net.SF.Scuba.Data.Country As {
			// As compiles as an ordinary identifier because C# keywords are case-sensitive and the
			// keyword is the lowercase as.
			get {
				const string __id = "AS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AT']"
		[Register ("AT")]
		public static global::Net.SF.Scuba.Data.Country At {
			get {
				// In the JNI descriptor, the leading L, the slash-separated package path and the
				// closing semicolon together name the class Country.
				const string __id = "AT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AU']"
		[Register ("AU")]
		public static global::Net.SF.Scuba.Data.Country Au {
			get {
				const string __id = "AU.Lnet/sf/scuba/data/Country;";
				// _members is a static readonly field that is initialized before any static member
				// of this class first uses it, so it is ready for this read.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AW']"
		[Register ("AW")]
		public static global::Net.SF.Scuba.Data.Country Aw {
			get {
				const string __id = "AW.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject turns the raw handle into a managed Country; callers work with that
				// wrapper and never see the JNI pointer.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AX']"
		[Register ("AX")]
		public static global::Net.SF.Scuba.Data.Country Ax {
			// Register("AX") above records the same Java field name that the key repeats; keeping
			// both equal keeps the metadata and the actual lookup pointing at one field.
			get {
				const string __id = "AX.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='AZ']"
		[Register ("AZ")]
		public static global::Net.SF.Scuba.Data.Country Az {
			get {
				const string __id = "AZ.Lnet/sf/scuba/data/Country;";
				// Trace for Az: key 'AZ.Lnet/sf/scuba/data/Country;' goes to
				// StaticFields.GetObjectValue, which yields local reference __v, which
				// GetObject<Country> wraps and returns.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BA']"
		[Register ("BA")]
		public static global::Net.SF.Scuba.Data.Country Ba {
			get {
				const string __id = "BA.Lnet/sf/scuba/data/Country;";
				// The lookup starts from net/sf/scuba/data/ISOCountry, the class name given to
				// XAPeerMembers, not from the Country class named in the descriptor.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BB']"
		[Register ("BB")]
		public static global::Net.SF.Scuba.Data.Country Bb {
			get {
				const string __id = "BB.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Ownership of the local reference passes to the wrapper here; the getter holds
				// nothing else that would need a finally block.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BD']"
		[Register ("BD")]
		public static global::Net.SF.Scuba.Data.Country Bd {
			// Because the property is static, Bd can be read straight from the type without any
			// ISOCountry instance.
			get {
				const string __id = "BD.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BE']"
		[Register ("BE")]
		public static global::Net.SF.Scuba.Data.Country Be {
			get {
				// __id is a compile-time constant, so building the key for BE costs no string work
				// on each read.
				const string __id = "BE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BF']"
		[Register ("BF")]
		public static global::Net.SF.Scuba.Data.Country Bf {
			get {
				const string __id = "BF.Lnet/sf/scuba/data/Country;";
				// Only the field name differs between this key and the keys of the other constant
				// properties; the descriptor part names the same Country type in all of them.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BG']"
		[Register ("BG")]
		public static global::Net.SF.Scuba.Data.Country Bg {
			get {
				const string __id = "BG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject receives the handle together with TransferLocalRef, which tells it
				// that it now owns the local reference read from BG.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BH']"
		[Register ("BH")]
		public static global::Net.SF.Scuba.Data.Country Bh {
			// Bh maps to the Java field BH; the attribute above names the field, and the key below
			// carries the same name plus its type.
			get {
				const string __id = "BH.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BI']"
		[Register ("BI")]
		public static global::Net.SF.Scuba.Data.Country Bi {
			get {
				// Key 'BI.Lnet/sf/scuba/data/Country;': BI selects the field, the rest after the
				// dot fixes its expected type.
				const string __id = "BI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BJ']"
		[Register ("BJ")]
		public static global::Net.SF.Scuba.Data.Country Bj {
			get {
				const string __id = "BJ.Lnet/sf/scuba/data/Country;";
				// The read goes through _members, the same table the instance methods use, so
				// every member of the class agrees on which Java class is meant.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BL']"
		[Register ("BL")]
		public static global::Net.SF.Scuba.Data.Country Bl {
			get {
				const string __id = "BL.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The returned object is the wrapper built for this read; the Java field value BL
				// itself stays owned by the Java class.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BM']"
		[Register ("BM")]
		public static global::Net.SF.Scuba.Data.Country Bm {
			// Every access crosses into Java, so a caller that reads Bm in a tight loop pays one
			// JNI field read and one wrapper conversion per iteration.
			get {
				const string __id = "BM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BN']"
		[Register ("BN")]
		public static global::Net.SF.Scuba.Data.Country Bn {
			get {
				// The dot in 'BN.Lnet/sf/scuba/data/Country;' is the separator between the member
				// name and its signature in this key format.
				const string __id = "BN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BO']"
		[Register ("BO")]
		public static global::Net.SF.Scuba.Data.Country Bo {
			get {
				const string __id = "BO.Lnet/sf/scuba/data/Country;";
				// StaticFields is the static-member part of _members; instance fields would go
				// through a different accessor, which this class never uses.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BR']"
		[Register ("BR")]
		public static global::Net.SF.Scuba.Data.Country Br {
			get {
				const string __id = "BR.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject is asked for Country because that is the declared property type; the
				// conversion therefore never needs a cast at the call site.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BS']"
		[Register ("BS")]
		public static global::Net.SF.Scuba.Data.Country Bs {
			// Bs reads Java field BS; a maintainer adding another constant copies this exact shape
			// with only the field name changed in both places.
			get {
				const string __id = "BS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BT']"
		[Register ("BT")]
		public static global::Net.SF.Scuba.Data.Country Bt {
			get {
				// The key for Bt is 'BT.Lnet/sf/scuba/data/Country;'; changing the part before the
				// dot is what would point this getter at another field.
				const string __id = "BT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BV']"
		[Register ("BV")]
		public static global::Net.SF.Scuba.Data.Country Bv {
			get {
				const string __id = "BV.Lnet/sf/scuba/data/Country;";
				// The value arrives as a JniObjectReference rather than a raw pointer, and its
				// Handle is extracted on the next line.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BW']"
		[Register ("BW")]
		public static global::Net.SF.Scuba.Data.Country Bw {
			get {
				const string __id = "BW.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef rather than DoNotTransfer is used because the local reference
				// was created by this read and nobody else will release it.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BY']"
		[Register ("BY")]
		public static global::Net.SF.Scuba.Data.Country By {
			// By is a valid property name since C# keywords are lowercase and case-sensitive; the
			// Java field read is BY.
			get {
				const string __id = "BY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='BZ']"
		[Register ("BZ")]
		public static global::Net.SF.Scuba.Data.Country Bz {
			get {
				// Key 'BZ.Lnet/sf/scuba/data/Country;' uses the Java field name in upper case
				// exactly as the Java class declares it in the Register attribute.
				const string __id = "BZ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CA']"
		[Register ("CA")]
		public static global::Net.SF.Scuba.Data.Country Ca {
			get {
				const string __id = "CA.Lnet/sf/scuba/data/Country;";
				// The static-field read needs no argument array and no this pointer, which is why
				// the getter is a single call.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CC']"
		[Register ("CC")]
		public static global::Net.SF.Scuba.Data.Country Cc {
			get {
				const string __id = "CC.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper returned for Cc is typed Country; code that needs ISOCountry members
				// would have to test and cast it.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CD']"
		[Register ("CD")]
		public static global::Net.SF.Scuba.Data.Country Cd {
			// Cd reads the Java static field CD each time it is evaluated; hold the result in a
			// local if it is needed repeatedly.
			get {
				const string __id = "CD.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CF']"
		[Register ("CF")]
		public static global::Net.SF.Scuba.Data.Country Cf {
			get {
				// Worked key for Cf: field name CF, then '.', then the descriptor
				// Lnet/sf/scuba/data/Country; for the field's type.
				const string __id = "CF.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CG']"
		[Register ("CG")]
		public static global::Net.SF.Scuba.Data.Country Cg {
			get {
				const string __id = "CG.Lnet/sf/scuba/data/Country;";
				// The JNI lookup is resolved against the Java type bound to _members; CG is
				// searched on that class.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CH']"
		[Register ("CH")]
		public static global::Net.SF.Scuba.Data.Country Ch {
			get {
				const string __id = "CH.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The local reference from the read is consumed here; after GetObject returns, __v
				// is not used again.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CI']"
		[Register ("CI")]
		public static global::Net.SF.Scuba.Data.Country Ci {
			// Ci exposes the Java field CI read-only; no setter means the static Country values
			// cannot be replaced through this binding.
			get {
				const string __id = "CI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CK']"
		[Register ("CK")]
		public static global::Net.SF.Scuba.Data.Country Ck {
			get {
				// The key for Ck is a const string, so it is part of the compiled code rather than
				// built from the property name at run time.
				const string __id = "CK.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CL']"
		[Register ("CL")]
		public static global::Net.SF.Scuba.Data.Country Cl {
			get {
				const string __id = "CL.Lnet/sf/scuba/data/Country;";
				// GetObjectValue is the reference-typed variant of the static-field readers,
				// matching the object descriptor in the key for CL.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CM']"
		[Register ("CM")]
		public static global::Net.SF.Scuba.Data.Country Cm {
			get {
				const string __id = "CM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The result is handed straight to the caller; no null check is made here on the
				// wrapped value of CM.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CN']"
		[Register ("CN")]
		public static global::Net.SF.Scuba.Data.Country Cn {
			// Cn's getter is the same read-and-wrap sequence as Ad's, differing only in the field
			// name carried by the key.
			get {
				const string __id = "CN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CO']"
		[Register ("CO")]
		public static global::Net.SF.Scuba.Data.Country Co {
			get {
				// 'CO.Lnet/sf/scuba/data/Country;' names field CO of type
				// net.sf.scuba.data.Country in slash form as JNI requires.
				const string __id = "CO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CR']"
		[Register ("CR")]
		public static global::Net.SF.Scuba.Data.Country Cr {
			get {
				const string __id = "CR.Lnet/sf/scuba/data/Country;";
				// Static field access needs only the class, held inside _members; no object handle
				// is passed for CR.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CU']"
		[Register ("CU")]
		public static global::Net.SF.Scuba.Data.Country Cu {
			get {
				const string __id = "CU.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Ownership of the reference for CU moves into the wrapper with TransferLocalRef,
				// the same rule every constant getter here follows.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CV']"
		[Register ("CV")]
		public static global::Net.SF.Scuba.Data.Country Cv {
			// Cv is read on demand from the Java side; its value is whatever the Java class holds
			// at the time of the read.
			get {
				const string __id = "CV.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CX']"
		[Register ("CX")]
		public static global::Net.SF.Scuba.Data.Country Cx {
			get {
				// The key keeps the Java field spelling CX; the managed property Cx differs only
				// in letter case.
				const string __id = "CX.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CY']"
		[Register ("CY")]
		public static global::Net.SF.Scuba.Data.Country Cy {
			get {
				const string __id = "CY.Lnet/sf/scuba/data/Country;";
				// __v is a local variable of value type JniObjectReference, so reading CY
				// allocates no managed object until GetObject runs.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='CZ']"
		[Register ("CZ")]
		public static global::Net.SF.Scuba.Data.Country Cz {
			get {
				const string __id = "CZ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject returns the managed peer for the handle typed as Country, which is
				// then returned from Cz unchanged.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='DE']"
		[Register ("DE")]
		public static global::Net.SF.Scuba.Data.Country De {
			// De reads the Java field DE; the getter is static and public, so any code can reach
			// it through the type name.
			get {
				const string __id = "DE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='DJ']"
		[Register ("DJ")]
		public static global::Net.SF.Scuba.Data.Country Dj {
			get {
				// Key for Dj: field DJ plus the Country descriptor; both parts must stay in sync
				// with the Java class for the read to succeed.
				const string __id = "DJ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='DK']"
		[Register ("DK")]
		public static global::Net.SF.Scuba.Data.Country Dk {
			get {
				const string __id = "DK.Lnet/sf/scuba/data/Country;";
				// StaticFields.GetObjectValue is called with only the key because a static field
				// needs no receiver object.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='DM']"
		[Register ("DM")]
		public static global::Net.SF.Scuba.Data.Country Dm {
			get {
				const string __id = "DM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper type argument Country matches the descriptor in the key for DM, so
				// the wrapped object has the type the field declares.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='DO']"
		[Register ("DO")]
		public static global::Net.SF.Scuba.Data.Country Do {
			// Do is allowed as a property name because the C# keyword is the lowercase do; the
			// Java field read is DO.
			get {
				const string __id = "DO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='DZ']"
		[Register ("DZ")]
		public static global::Net.SF.Scuba.Data.Country Dz {
			get {
				// 'DZ.Lnet/sf/scuba/data/Country;' is the lookup key; the text before the dot must
				// equal the Java field name exactly.
				const string __id = "DZ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='EC']"
		[Register ("EC")]
		public static global::Net.SF.Scuba.Data.Country Ec {
			get {
				const string __id = "EC.Lnet/sf/scuba/data/Country;";
				// The read for Ec returns a reference the getter owns until the next line passes
				// it on.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='EE']"
		[Register ("EE")]
		public static global::Net.SF.Scuba.Data.Country Ee {
			get {
				const string __id = "EE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef makes the wrapper responsible for the reference read from EE,
				// keeping the local reference table from growing with repeated reads.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='EG']"
		[Register ("EG")]
		public static global::Net.SF.Scuba.Data.Country Eg {
			// Eg is one of the read-only constant properties; each is backed by a live Java static
			// field rather than a managed copy.
			get {
				const string __id = "EG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='EH']"
		[Register ("EH")]
		public static global::Net.SF.Scuba.Data.Country Eh {
			get {
				// The key names EH, the Java field; the managed name Eh only follows .NET casing.
				const string __id = "EH.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ER']"
		[Register ("ER")]
		public static global::Net.SF.Scuba.Data.Country Er {
			get {
				const string __id = "ER.Lnet/sf/scuba/data/Country;";
				// No arguments accompany the static field read, so nothing needs to be kept alive
				// with GC.KeepAlive as CompareTo does.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ES']"
		[Register ("ES")]
		public static global::Net.SF.Scuba.Data.Country Es {
			get {
				const string __id = "ES.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The getter returns what GetObject produces for ES; there is no fallback value
				// and no exception handling in this getter.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ET']"
		[Register ("ET")]
		public static global::Net.SF.Scuba.Data.Country Et {
			// Et reads the Java field ET through the static-field accessor of _members.
			get {
				const string __id = "ET.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='FI']"
		[Register ("FI")]
		public static global::Net.SF.Scuba.Data.Country Fi {
			get {
				// Key 'FI.Lnet/sf/scuba/data/Country;' identifies the field by name and JNI type,
				// the two things a static field lookup needs.
				const string __id = "FI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='FJ']"
		[Register ("FJ")]
		public static global::Net.SF.Scuba.Data.Country Fj {
			get {
				const string __id = "FJ.Lnet/sf/scuba/data/Country;";
				// The local reference produced here for FJ is owned by this getter until ownership
				// moves to the wrapper.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='FK']"
		[Register ("FK")]
		public static global::Net.SF.Scuba.Data.Country Fk {
			get {
				const string __id = "FK.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Country is the requested wrapper type because the field's descriptor names
				// Country, as the key for FK shows.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='FM']"
		[Register ("FM")]
		public static global::Net.SF.Scuba.Data.Country Fm {
			// Fm is a static, getter-only view of the Java field FM, recomputed on each read.
			get {
				const string __id = "FM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='FO']"
		[Register ("FO")]
		public static global::Net.SF.Scuba.Data.Country Fo {
			get {
				// The key for Fo carries FO exactly as the Java field is spelled, since JNI
				// compares names by exact characters.
				const string __id = "FO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='FR']"
		[Register ("FR")]
		public static global::Net.SF.Scuba.Data.Country Fr {
			get {
				const string __id = "FR.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads the field FR through the JNI static-field path kept in
				// _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GA']"
		[Register ("GA")]
		public static global::Net.SF.Scuba.Data.Country Ga {
			get {
				const string __id = "GA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The result of GetObject for GA is returned as Country; callers may test it for
				// ISOCountry themselves.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GB']"
		[Register ("GB")]
		public static global::Net.SF.Scuba.Data.Country Gb {
			// Gb reads the Java static field GB every time; it is not a cached managed constant.
			get {
				const string __id = "GB.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GD']"
		[Register ("GD")]
		public static global::Net.SF.Scuba.Data.Country Gd {
			get {
				// Worked key for Gd: 'GD' before the dot, 'Lnet/sf/scuba/data/Country;' after it.
				const string __id = "GD.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GE']"
		[Register ("GE")]
		public static global::Net.SF.Scuba.Data.Country Ge {
			get {
				const string __id = "GE.Lnet/sf/scuba/data/Country;";
				// The value of GE is fetched as a local reference; creating the wrapper on the
				// next line consumes it.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GF']"
		[Register ("GF")]
		public static global::Net.SF.Scuba.Data.Country Gf {
			get {
				const string __id = "GF.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef tells GetObject that the reference for GF is a local one it now
				// owns.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GG']"
		[Register ("GG")]
		public static global::Net.SF.Scuba.Data.Country Gg {
			// Gg maps to the Java field GG; the only change needed to add a similar constant is
			// the name in the attribute and in the key.
			get {
				const string __id = "GG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GH']"
		[Register ("GH")]
		public static global::Net.SF.Scuba.Data.Country Gh {
			get {
				// The descriptor part of the key for Gh matches the property's declared return
				// type Country.
				const string __id = "GH.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GI']"
		[Register ("GI")]
		public static global::Net.SF.Scuba.Data.Country Gi {
			get {
				const string __id = "GI.Lnet/sf/scuba/data/Country;";
				// No instance handle is involved in reading GI, which is why the static accessor
				// of _members is used.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GL']"
		[Register ("GL")]
		public static global::Net.SF.Scuba.Data.Country Gl {
			get {
				const string __id = "GL.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GL comes back as a managed Country wrapper built around the handle from the
				// read.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GM']"
		[Register ("GM")]
		public static global::Net.SF.Scuba.Data.Country Gm {
			// Gm is a read-only static property; assigning to it does not compile because no
			// setter is declared.
			get {
				const string __id = "GM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GN']"
		[Register ("GN")]
		public static global::Net.SF.Scuba.Data.Country Gn {
			get {
				// Key 'GN.Lnet/sf/scuba/data/Country;'; the field is looked up by this exact
				// string.
				const string __id = "GN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GP']"
		[Register ("GP")]
		public static global::Net.SF.Scuba.Data.Country Gp {
			get {
				const string __id = "GP.Lnet/sf/scuba/data/Country;";
				// GetObjectValue yields the current value of GP as a local JNI reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GQ']"
		[Register ("GQ")]
		public static global::Net.SF.Scuba.Data.Country Gq {
			get {
				const string __id = "GQ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The reference read from GQ changes owner here; the getter keeps no copy of __v.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GR']"
		[Register ("GR")]
		public static global::Net.SF.Scuba.Data.Country Gr {
			// Gr reads the Java static field GR; the property name only changes the letter case.
			get {
				const string __id = "GR.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GS']"
		[Register ("GS")]
		public static global::Net.SF.Scuba.Data.Country Gs {
			get {
				// The key for Gs must name GS in the same case as the Java declaration, since JNI
				// lookups are case-sensitive.
				const string __id = "GS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GT']"
		[Register ("GT")]
		public static global::Net.SF.Scuba.Data.Country Gt {
			get {
				const string __id = "GT.Lnet/sf/scuba/data/Country;";
				// The static field GT is read without a receiver, using only the class known to
				// _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GU']"
		[Register ("GU")]
		public static global::Net.SF.Scuba.Data.Country Gu {
			get {
				const string __id = "GU.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper for GU is typed Country, as the key's descriptor requires.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GW']"
		[Register ("GW")]
		public static global::Net.SF.Scuba.Data.Country Gw {
			// Gw is evaluated lazily, on each access, by a JNI read of GW.
			get {
				const string __id = "GW.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='GY']"
		[Register ("GY")]
		public static global::Net.SF.Scuba.Data.Country Gy {
			get {
				// Key for Gy: 'GY.Lnet/sf/scuba/data/Country;', the field name followed by the
				// descriptor of its type.
				const string __id = "GY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='HK']"
		[Register ("HK")]
		public static global::Net.SF.Scuba.Data.Country Hk {
			get {
				const string __id = "HK.Lnet/sf/scuba/data/Country;";
				// The lookup for HK uses _members, bound to the Java class name passed to
				// XAPeerMembers below.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='HM']"
		[Register ("HM")]
		public static global::Net.SF.Scuba.Data.Country Hm {
			get {
				const string __id = "HM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference read from HM to the wrapper, which
				// takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='HN']"
		[Register ("HN")]
		public static global::Net.SF.Scuba.Data.Country Hn {
			// Hn exposes HN read-only, following the same read-and-wrap shape as the other
			// constant getters.
			get {
				const string __id = "HN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='HR']"
		[Register ("HR")]
		public static global::Net.SF.Scuba.Data.Country Hr {
			get {
				// HR is the Java field name in the key; the property Hr is its .NET-cased form.
				const string __id = "HR.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='HT']"
		[Register ("HT")]
		public static global::Net.SF.Scuba.Data.Country Ht {
			get {
				const string __id = "HT.Lnet/sf/scuba/data/Country;";
				// The read returns a reference for HT that only the next line uses.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='HU']"
		[Register ("HU")]
		public static global::Net.SF.Scuba.Data.Country Hu {
			get {
				const string __id = "HU.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The returned Country wraps the handle for HU; no conversion to ISOCountry takes
				// place here.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ID']"
		[Register ("ID")]
		public static global::Net.SF.Scuba.Data.Country Id {
			// Id reads the Java field ID; the casing differs from the field name, and the key
			// below holds the Java form.
			get {
				const string __id = "ID.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IE']"
		[Register ("IE")]
		public static global::Net.SF.Scuba.Data.Country Ie {
			get {
				// Key 'IE.Lnet/sf/scuba/data/Country;'; if the Java field's type were not Country,
				// this lookup would not match it.
				const string __id = "IE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IL']"
		[Register ("IL")]
		public static global::Net.SF.Scuba.Data.Country Il {
			get {
				const string __id = "IL.Lnet/sf/scuba/data/Country;";
				// GetObjectValue returns the value of IL as a local reference bound to the current
				// thread's JNI frame.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IM']"
		[Register ("IM")]
		public static global::Net.SF.Scuba.Data.Country Im {
			get {
				const string __id = "IM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper for IM takes the reference over with TransferLocalRef; no separate
				// release call appears in this getter.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IN']"
		[Register ("IN")]
		public static global::Net.SF.Scuba.Data.Country In {
			// In is a valid identifier here because the C# keyword in is lowercase; the property
			// reads Java field IN.
			get {
				const string __id = "IN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IO']"
		[Register ("IO")]
		public static global::Net.SF.Scuba.Data.Country Io {
			get {
				// Key for Io: IO plus the Country descriptor, kept as a constant so it is
				// identical on every read.
				const string __id = "IO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IQ']"
		[Register ("IQ")]
		public static global::Net.SF.Scuba.Data.Country Iq {
			get {
				const string __id = "IQ.Lnet/sf/scuba/data/Country;";
				// IQ is read through the static-field accessor; no object of this class needs to
				// exist first.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IR']"
		[Register ("IR")]
		public static global::Net.SF.Scuba.Data.Country Ir {
			get {
				const string __id = "IR.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject<Country> builds the managed view of IR from the raw handle and returns
				// it unchanged.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IS']"
		[Register ("IS")]
		public static global::Net.SF.Scuba.Data.Country Is {
			// Is compiles as a property name because the keyword is the lowercase is; the Java
			// field read is IS.
			get {
				const string __id = "IS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='IT']"
		[Register ("IT")]
		public static global::Net.SF.Scuba.Data.Country It {
			get {
				// The key carries IT exactly as declared in Java, with the descriptor fixing the
				// field type to Country.
				const string __id = "IT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='JE']"
		[Register ("JE")]
		public static global::Net.SF.Scuba.Data.Country Je {
			get {
				const string __id = "JE.Lnet/sf/scuba/data/Country;";
				// The static read of JE produces a local reference that lives only until GetObject
				// takes it.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='JM']"
		[Register ("JM")]
		public static global::Net.SF.Scuba.Data.Country Jm {
			get {
				const string __id = "JM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef moves ownership of the JM reference into the wrapper returned
				// to the caller.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='JO']"
		[Register ("JO")]
		public static global::Net.SF.Scuba.Data.Country Jo {
			// Jo reads the Java static field JO; the result reflects the Java field at the moment
			// of the call.
			get {
				const string __id = "JO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='JP']"
		[Register ("JP")]
		public static global::Net.SF.Scuba.Data.Country Jp {
			get {
				// Worked key for Jp: 'JP.Lnet/sf/scuba/data/Country;', with the field name before
				// the dot and the type after it.
				const string __id = "JP.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KE']"
		[Register ("KE")]
		public static global::Net.SF.Scuba.Data.Country Ke {
			get {
				const string __id = "KE.Lnet/sf/scuba/data/Country;";
				// KE is read without any receiver object because the field is static on the Java
				// class.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KG']"
		[Register ("KG")]
		public static global::Net.SF.Scuba.Data.Country Kg {
			get {
				const string __id = "KG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper type requested for KG is Country, the base type shared by every
				// constant in this class.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KH']"
		[Register ("KH")]
		public static global::Net.SF.Scuba.Data.Country Kh {
			// Kh is a getter-only binding of the Java field KH; the Java side alone decides its
			// value.
			get {
				const string __id = "KH.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KI']"
		[Register ("KI")]
		public static global::Net.SF.Scuba.Data.Country Ki {
			get {
				// The key for Ki names KI; a typo in this string, not in the property name, is
				// what would break the read.
				const string __id = "KI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KM']"
		[Register ("KM")]
		public static global::Net.SF.Scuba.Data.Country Km {
			get {
				const string __id = "KM.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads KM as an object reference, matching the L...; descriptor in
				// the key.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KN']"
		[Register ("KN")]
		public static global::Net.SF.Scuba.Data.Country Kn {
			get {
				const string __id = "KN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The reference read from KN is consumed by GetObject; nothing remains to release
				// afterwards in this getter.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KP']"
		[Register ("KP")]
		public static global::Net.SF.Scuba.Data.Country Kp {
			// Kp is a static view onto Java field KP and needs no ISOCountry instance to be read.
			get {
				const string __id = "KP.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KR']"
		[Register ("KR")]
		public static global::Net.SF.Scuba.Data.Country Kr {
			get {
				// Key 'KR.Lnet/sf/scuba/data/Country;': the JNI descriptor uses slashes where Java
				// source would use dots.
				const string __id = "KR.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KW']"
		[Register ("KW")]
		public static global::Net.SF.Scuba.Data.Country Kw {
			get {
				const string __id = "KW.Lnet/sf/scuba/data/Country;";
				// The static accessor of _members performs the read of KW against the class
				// net/sf/scuba/data/ISOCountry.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KY']"
		[Register ("KY")]
		public static global::Net.SF.Scuba.Data.Country Ky {
			get {
				const string __id = "KY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The handle for KY is wrapped as Country and returned; the getter adds no checks
				// of its own.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='KZ']"
		[Register ("KZ")]
		public static global::Net.SF.Scuba.Data.Country Kz {
			// Kz reads Java field KZ through the same path as every other constant property of
			// this class.
			get {
				const string __id = "KZ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LA']"
		[Register ("LA")]
		public static global::Net.SF.Scuba.Data.Country La {
			get {
				// The key for La keeps the upper-case Java name LA, since the lookup compares
				// names exactly.
				const string __id = "LA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LB']"
		[Register ("LB")]
		public static global::Net.SF.Scuba.Data.Country Lb {
			get {
				const string __id = "LB.Lnet/sf/scuba/data/Country;";
				// The static read of LB yields a local reference that the next line hands over.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LC']"
		[Register ("LC")]
		public static global::Net.SF.Scuba.Data.Country Lc {
			get {
				const string __id = "LC.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef transfers the reference read from LC so the wrapper, not this
				// getter, is responsible for it.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LI']"
		[Register ("LI")]
		public static global::Net.SF.Scuba.Data.Country Li {
			// Li is read from the Java field LI on every access, not stored in a managed field.
			get {
				const string __id = "LI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LK']"
		[Register ("LK")]
		public static global::Net.SF.Scuba.Data.Country Lk {
			get {
				// Key for Lk: 'LK.Lnet/sf/scuba/data/Country;', the same descriptor as every other
				// constant key here.
				const string __id = "LK.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LR']"
		[Register ("LR")]
		public static global::Net.SF.Scuba.Data.Country Lr {
			get {
				const string __id = "LR.Lnet/sf/scuba/data/Country;";
				// No receiver is passed when reading LR, because static fields belong to the
				// class.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LS']"
		[Register ("LS")]
		public static global::Net.SF.Scuba.Data.Country Ls {
			get {
				const string __id = "LS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The result for LS is returned as the Country wrapper produced by GetObject.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LT']"
		[Register ("LT")]
		public static global::Net.SF.Scuba.Data.Country Lt {
			// Lt is the managed name for Java field LT; only the key below decides which field is
			// read.
			get {
				const string __id = "LT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LU']"
		[Register ("LU")]
		public static global::Net.SF.Scuba.Data.Country Lu {
			get {
				// The key names LU and the Country type; both parts must match the Java
				// declaration for the field to be found.
				const string __id = "LU.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LV']"
		[Register ("LV")]
		public static global::Net.SF.Scuba.Data.Country Lv {
			get {
				const string __id = "LV.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads the object-typed static field LV and returns it as a local
				// reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='LY']"
		[Register ("LY")]
		public static global::Net.SF.Scuba.Data.Country Ly {
			get {
				const string __id = "LY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Passing TransferLocalRef with the handle for LY makes GetObject the owner of
				// that local reference.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MA']"
		[Register ("MA")]
		public static global::Net.SF.Scuba.Data.Country Ma {
			// Ma reads Java field MA through _members each time; two reads are two separate JNI
			// accesses.
			get {
				const string __id = "MA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MC']"
		[Register ("MC")]
		public static global::Net.SF.Scuba.Data.Country Mc {
			get {
				// Worked key for Mc: 'MC' names the field, 'Lnet/sf/scuba/data/Country;' names its
				// type.
				const string __id = "MC.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MD']"
		[Register ("MD")]
		public static global::Net.SF.Scuba.Data.Country Md {
			get {
				const string __id = "MD.Lnet/sf/scuba/data/Country;";
				// The static field MD is read without any instance, using only the class held by
				// _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ME']"
		[Register ("ME")]
		public static global::Net.SF.Scuba.Data.Country Me {
			get {
				const string __id = "ME.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject wraps the handle for ME as Country; the property's declared type is
				// the same.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MF']"
		[Register ("MF")]
		public static global::Net.SF.Scuba.Data.Country Mf {
			// Mf is read-only; the binding offers no way to change the Java field MF.
			get {
				const string __id = "MF.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MG']"
		[Register ("MG")]
		public static global::Net.SF.Scuba.Data.Country Mg {
			get {
				// The key for Mg carries MG in its Java casing; the property name is not used in
				// the lookup.
				const string __id = "MG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MH']"
		[Register ("MH")]
		public static global::Net.SF.Scuba.Data.Country Mh {
			get {
				const string __id = "MH.Lnet/sf/scuba/data/Country;";
				// The read returns the value of MH as a local reference, used once on the next
				// line.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MK']"
		[Register ("MK")]
		public static global::Net.SF.Scuba.Data.Country Mk {
			get {
				const string __id = "MK.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The reference read from MK is owned by the wrapper after this call, per
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ML']"
		[Register ("ML")]
		public static global::Net.SF.Scuba.Data.Country Ml {
			// Ml binds Java field ML; its getter differs from its neighbours only in the field
			// name.
			get {
				const string __id = "ML.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MM']"
		[Register ("MM")]
		public static global::Net.SF.Scuba.Data.Country Mm {
			get {
				// Key 'MM.Lnet/sf/scuba/data/Country;' is the exact string passed to the
				// static-field lookup.
				const string __id = "MM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MN']"
		[Register ("MN")]
		public static global::Net.SF.Scuba.Data.Country Mn {
			get {
				const string __id = "MN.Lnet/sf/scuba/data/Country;";
				// StaticFields reads MN on the Java class bound to _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MO']"
		[Register ("MO")]
		public static global::Net.SF.Scuba.Data.Country Mo {
			get {
				const string __id = "MO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject<Country> gives back the managed wrapper for MO, which is returned
				// unchanged.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MP']"
		[Register ("MP")]
		public static global::Net.SF.Scuba.Data.Country Mp {
			// Mp reads the Java static field MP on each access; there is no lazy cache in this
			// property.
			get {
				const string __id = "MP.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MQ']"
		[Register ("MQ")]
		public static global::Net.SF.Scuba.Data.Country Mq {
			get {
				// The key for Mq must name MQ exactly, because JNI field lookups compare names
				// character by character.
				const string __id = "MQ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MR']"
		[Register ("MR")]
		public static global::Net.SF.Scuba.Data.Country Mr {
			get {
				const string __id = "MR.Lnet/sf/scuba/data/Country;";
				// MR is read through the static-field accessor; no object of this class is needed.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MS']"
		[Register ("MS")]
		public static global::Net.SF.Scuba.Data.Country Ms {
			get {
				const string __id = "MS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The handle for MS passes into the wrapper with ownership, so no explicit delete
				// follows.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MT']"
		[Register ("MT")]
		public static global::Net.SF.Scuba.Data.Country Mt {
			// Mt maps to Java field MT and returns it typed as Country.
			get {
				const string __id = "MT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MU']"
		[Register ("MU")]
		public static global::Net.SF.Scuba.Data.Country Mu {
			get {
				// Key for Mu: 'MU.Lnet/sf/scuba/data/Country;', a field name and its JNI type
				// joined by a dot.
				const string __id = "MU.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MV']"
		[Register ("MV")]
		public static global::Net.SF.Scuba.Data.Country Mv {
			get {
				const string __id = "MV.Lnet/sf/scuba/data/Country;";
				// GetObjectValue fetches MV as a local reference that this getter owns until the
				// next line.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MW']"
		[Register ("MW")]
		public static global::Net.SF.Scuba.Data.Country Mw {
			get {
				const string __id = "MW.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The Country wrapper for MW is the only thing returned; the raw handle stays
				// hidden from callers.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MX']"
		[Register ("MX")]
		public static global::Net.SF.Scuba.Data.Country Mx {
			// Mx is a read-only static property; the Java field MX is read fresh on each call.
			get {
				const string __id = "MX.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MY']"
		[Register ("MY")]
		public static global::Net.SF.Scuba.Data.Country My {
			get {
				// The key for My keeps the Java spelling MY; the managed spelling only changes the
				// letter case.
				const string __id = "MY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='MZ']"
		[Register ("MZ")]
		public static global::Net.SF.Scuba.Data.Country Mz {
			get {
				const string __id = "MZ.Lnet/sf/scuba/data/Country;";
				// The static read of MZ needs no receiver object and no arguments.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NA']"
		[Register ("NA")]
		public static global::Net.SF.Scuba.Data.Country Na {
			get {
				const string __id = "NA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper take charge of the reference read from NA.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NC']"
		[Register ("NC")]
		public static global::Net.SF.Scuba.Data.Country Nc {
			// Nc reads Java field NC; like every constant getter here it returns Country, not
			// ISOCountry.
			get {
				const string __id = "NC.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NE']"
		[Register ("NE")]
		public static global::Net.SF.Scuba.Data.Country Ne {
			get {
				// Worked key for Ne: 'NE.Lnet/sf/scuba/data/Country;', name before the dot,
				// descriptor after it.
				const string __id = "NE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NF']"
		[Register ("NF")]
		public static global::Net.SF.Scuba.Data.Country Nf {
			get {
				const string __id = "NF.Lnet/sf/scuba/data/Country;";
				// NF is fetched by the static accessor of _members against
				// net/sf/scuba/data/ISOCountry.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NG']"
		[Register ("NG")]
		public static global::Net.SF.Scuba.Data.Country Ng {
			get {
				const string __id = "NG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject wraps the handle for NG as Country and that wrapper is the property
				// value.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NI']"
		[Register ("NI")]
		public static global::Net.SF.Scuba.Data.Country Ni {
			// Ni exposes Java field NI read-only; there is no setter to write it back.
			get {
				const string __id = "NI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NL']"
		[Register ("NL")]
		public static global::Net.SF.Scuba.Data.Country Nl {
			get {
				// The key names NL in upper case, matching the Java declaration rather than the
				// property Nl.
				const string __id = "NL.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NO']"
		[Register ("NO")]
		public static global::Net.SF.Scuba.Data.Country No {
			get {
				const string __id = "NO.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads NO as an object reference, as its L...; descriptor
				// requires.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NP']"
		[Register ("NP")]
		public static global::Net.SF.Scuba.Data.Country Np {
			get {
				const string __id = "NP.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The reference read from NP changes owner here, into the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NR']"
		[Register ("NR")]
		public static global::Net.SF.Scuba.Data.Country Nr {
			// Nr reads Java field NR on each access through the shared _members table.
			get {
				const string __id = "NR.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NU']"
		[Register ("NU")]
		public static global::Net.SF.Scuba.Data.Country Nu {
			get {
				// Key 'NU.Lnet/sf/scuba/data/Country;': exact spelling and type are both needed
				// for the lookup to match.
				const string __id = "NU.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='NZ']"
		[Register ("NZ")]
		public static global::Net.SF.Scuba.Data.Country Nz {
			get {
				const string __id = "NZ.Lnet/sf/scuba/data/Country;";
				// NZ is a static field, so it is read without any receiver object.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='OM']"
		[Register ("OM")]
		public static global::Net.SF.Scuba.Data.Country Om {
			get {
				const string __id = "OM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper for OM is typed Country, the field's declared type in the key.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PA']"
		[Register ("PA")]
		public static global::Net.SF.Scuba.Data.Country Pa {
			// Pa reads Java field PA; the value is whatever the Java class currently holds.
			get {
				const string __id = "PA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PE']"
		[Register ("PE")]
		public static global::Net.SF.Scuba.Data.Country Pe {
			get {
				// The key for Pe carries PE and the Country descriptor, fixed at compile time as a
				// const.
				const string __id = "PE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PF']"
		[Register ("PF")]
		public static global::Net.SF.Scuba.Data.Country Pf {
			get {
				const string __id = "PF.Lnet/sf/scuba/data/Country;";
				// StaticFields.GetObjectValue returns PF's value as a local reference for
				// GetObject.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PG']"
		[Register ("PG")]
		public static global::Net.SF.Scuba.Data.Country Pg {
			get {
				const string __id = "PG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef makes GetObject the owner of the reference read from PG.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PH']"
		[Register ("PH")]
		public static global::Net.SF.Scuba.Data.Country Ph {
			// Ph maps to Java field PH; the property name itself plays no part in the lookup.
			get {
				const string __id = "PH.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PK']"
		[Register ("PK")]
		public static global::Net.SF.Scuba.Data.Country Pk {
			get {
				// Worked key for Pk: 'PK' before the dot selects the field, the descriptor after
				// it fixes its type to Country.
				const string __id = "PK.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PL']"
		[Register ("PL")]
		public static global::Net.SF.Scuba.Data.Country Pl {
			get {
				const string __id = "PL.Lnet/sf/scuba/data/Country;";
				// PL is read through the static-field accessor, with no instance involved.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PM']"
		[Register ("PM")]
		public static global::Net.SF.Scuba.Data.Country Pm {
			get {
				const string __id = "PM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject turns PM's handle into the Country wrapper that is returned.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PN']"
		[Register ("PN")]
		public static global::Net.SF.Scuba.Data.Country Pn {
			// Pn is a getter-only static property; every read goes across JNI to the field PN.
			get {
				const string __id = "PN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PR']"
		[Register ("PR")]
		public static global::Net.SF.Scuba.Data.Country Pr {
			get {
				// The key for Pr spells PR in upper case because the Java field is declared that
				// way.
				const string __id = "PR.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PS']"
		[Register ("PS")]
		public static global::Net.SF.Scuba.Data.Country Ps {
			get {
				const string __id = "PS.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads PS and returns a local reference that only the next line
				// uses.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PT']"
		[Register ("PT")]
		public static global::Net.SF.Scuba.Data.Country Pt {
			get {
				const string __id = "PT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The reference for PT passes into the wrapper with ownership; no release call is
				// needed here.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PW']"
		[Register ("PW")]
		public static global::Net.SF.Scuba.Data.Country Pw {
			// Pw reads Java field PW and returns it typed as Country.
			get {
				const string __id = "PW.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='PY']"
		[Register ("PY")]
		public static global::Net.SF.Scuba.Data.Country Py {
			get {
				// Key 'PY.Lnet/sf/scuba/data/Country;' is passed as is to the static-field lookup.
				const string __id = "PY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='QA']"
		[Register ("QA")]
		public static global::Net.SF.Scuba.Data.Country Qa {
			get {
				const string __id = "QA.Lnet/sf/scuba/data/Country;";
				// QA is a static field, read using only the class held by _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='RE']"
		[Register ("RE")]
		public static global::Net.SF.Scuba.Data.Country Re {
			get {
				const string __id = "RE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The Country wrapper for RE is returned directly, with no further conversion.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='RO']"
		[Register ("RO")]
		public static global::Net.SF.Scuba.Data.Country Ro {
			// Ro reads the Java static field RO anew on every access.
			get {
				const string __id = "RO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='RS']"
		[Register ("RS")]
		public static global::Net.SF.Scuba.Data.Country Rs {
			get {
				// The key for Rs names RS; the managed property name differs only in letter case.
				const string __id = "RS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='RU']"
		[Register ("RU")]
		public static global::Net.SF.Scuba.Data.Country Ru {
			get {
				const string __id = "RU.Lnet/sf/scuba/data/Country;";
				// GetObjectValue yields RU's current value as a local reference owned by this
				// getter.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='RW']"
		[Register ("RW")]
		public static global::Net.SF.Scuba.Data.Country Rw {
			get {
				const string __id = "RW.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the reference read from RW over to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SA']"
		[Register ("SA")]
		public static global::Net.SF.Scuba.Data.Country Sa {
			// Sa is the read-only managed view of Java field SA.
			get {
				const string __id = "SA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SB']"
		[Register ("SB")]
		public static global::Net.SF.Scuba.Data.Country Sb {
			get {
				// Worked key for Sb: field SB, a dot, then the descriptor
				// Lnet/sf/scuba/data/Country;.
				const string __id = "SB.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SC']"
		[Register ("SC")]
		public static global::Net.SF.Scuba.Data.Country Sc {
			get {
				const string __id = "SC.Lnet/sf/scuba/data/Country;";
				// SC is read without any receiver, since static fields belong to the Java class.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SD']"
		[Register ("SD")]
		public static global::Net.SF.Scuba.Data.Country Sd {
			get {
				const string __id = "SD.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject wraps SD's handle as Country; the getter returns that wrapper
				// unchanged.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SE']"
		[Register ("SE")]
		public static global::Net.SF.Scuba.Data.Country Se {
			// Se reads Java field SE through _members on each access, with no caching in this
			// getter.
			get {
				const string __id = "SE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SG']"
		[Register ("SG")]
		public static global::Net.SF.Scuba.Data.Country Sg {
			get {
				// The key for Sg keeps the Java name SG exactly, since JNI field names are
				// case-sensitive.
				const string __id = "SG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SH']"
		[Register ("SH")]
		public static global::Net.SF.Scuba.Data.Country Sh {
			get {
				const string __id = "SH.Lnet/sf/scuba/data/Country;";
				// The static read of SH produces a local reference consumed on the next line.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SI']"
		[Register ("SI")]
		public static global::Net.SF.Scuba.Data.Country Si {
			get {
				const string __id = "SI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper created for SI owns the local reference after this call.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SJ']"
		[Register ("SJ")]
		public static global::Net.SF.Scuba.Data.Country Sj {
			// Sj binds Java field SJ and, like the others, cannot be assigned from managed code.
			get {
				const string __id = "SJ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SK']"
		[Register ("SK")]
		public static global::Net.SF.Scuba.Data.Country Sk {
			get {
				// Key 'SK.Lnet/sf/scuba/data/Country;'; the type after the dot matches the
				// property's return type.
				const string __id = "SK.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SL']"
		[Register ("SL")]
		public static global::Net.SF.Scuba.Data.Country Sl {
			get {
				const string __id = "SL.Lnet/sf/scuba/data/Country;";
				// SL is fetched by the static-field accessor against the Java class bound to
				// _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SM']"
		[Register ("SM")]
		public static global::Net.SF.Scuba.Data.Country Sm {
			get {
				const string __id = "SM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject<Country> produces the managed wrapper for SM's handle.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SN']"
		[Register ("SN")]
		public static global::Net.SF.Scuba.Data.Country Sn {
			// Sn reads the Java field SN every time it is evaluated.
			get {
				const string __id = "SN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SO']"
		[Register ("SO")]
		public static global::Net.SF.Scuba.Data.Country So {
			get {
				// The key for So names SO in the same case as the Java declaration.
				const string __id = "SO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SR']"
		[Register ("SR")]
		public static global::Net.SF.Scuba.Data.Country Sr {
			get {
				const string __id = "SR.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads SR as an object reference and returns it as a local
				// reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ST']"
		[Register ("ST")]
		public static global::Net.SF.Scuba.Data.Country St {
			get {
				const string __id = "ST.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef passes ownership of the reference read from ST to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SV']"
		[Register ("SV")]
		public static global::Net.SF.Scuba.Data.Country Sv {
			// Sv maps to Java field SV; its getter has the same shape as every other constant
			// getter here.
			get {
				const string __id = "SV.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SY']"
		[Register ("SY")]
		public static global::Net.SF.Scuba.Data.Country Sy {
			get {
				// Worked key for Sy: 'SY.Lnet/sf/scuba/data/Country;', the name and the JNI type
				// of the field.
				const string __id = "SY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='SZ']"
		[Register ("SZ")]
		public static global::Net.SF.Scuba.Data.Country Sz {
			get {
				const string __id = "SZ.Lnet/sf/scuba/data/Country;";
				// SZ is read with no receiver object, because the field is static.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TC']"
		[Register ("TC")]
		public static global::Net.SF.Scuba.Data.Country Tc {
			get {
				const string __id = "TC.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The result for TC is wrapped as Country and returned as is.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TD']"
		[Register ("TD")]
		public static global::Net.SF.Scuba.Data.Country Td {
			// Td reads Java field TD through the static-field accessor of _members.
			get {
				const string __id = "TD.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TF']"
		[Register ("TF")]
		public static global::Net.SF.Scuba.Data.Country Tf {
			get {
				// The key for Tf carries TF, the exact Java field name, plus its Country
				// descriptor.
				const string __id = "TF.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TG']"
		[Register ("TG")]
		public static global::Net.SF.Scuba.Data.Country Tg {
			get {
				const string __id = "TG.Lnet/sf/scuba/data/Country;";
				// GetObjectValue returns TG's value as a local reference for the next line.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TH']"
		[Register ("TH")]
		public static global::Net.SF.Scuba.Data.Country Th {
			get {
				const string __id = "TH.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The reference read from TH moves into the wrapper under TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TJ']"
		[Register ("TJ")]
		public static global::Net.SF.Scuba.Data.Country Tj {
			// Tj is read-only and static; reading it needs no ISOCountry instance.
			get {
				const string __id = "TJ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TK']"
		[Register ("TK")]
		public static global::Net.SF.Scuba.Data.Country Tk {
			get {
				// Key 'TK.Lnet/sf/scuba/data/Country;' selects field TK of type Country.
				const string __id = "TK.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TL']"
		[Register ("TL")]
		public static global::Net.SF.Scuba.Data.Country Tl {
			get {
				const string __id = "TL.Lnet/sf/scuba/data/Country;";
				// TL is read through StaticFields, with no object handle passed.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TM']"
		[Register ("TM")]
		public static global::Net.SF.Scuba.Data.Country Tm {
			get {
				const string __id = "TM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject wraps TM's handle as Country, matching the descriptor in the key.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TN']"
		[Register ("TN")]
		public static global::Net.SF.Scuba.Data.Country Tn {
			// Tn reads the Java field TN on every access; the Java side holds the value.
			get {
				const string __id = "TN.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TO']"
		[Register ("TO")]
		public static global::Net.SF.Scuba.Data.Country To {
			// To is a valid property name because C# keywords are case-sensitive; the Java field
			// read is TO.
			get {
				const string __id = "TO.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TR']"
		[Register ("TR")]
		public static global::Net.SF.Scuba.Data.Country Tr {
			get {
				const string __id = "TR.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads TR and hands back a local reference used only by GetObject.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TT']"
		[Register ("TT")]
		public static global::Net.SF.Scuba.Data.Country Tt {
			get {
				const string __id = "TT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef transfers the reference read from TT to the wrapper returned to
				// the caller.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TV']"
		[Register ("TV")]
		public static global::Net.SF.Scuba.Data.Country Tv {
			// Tv binds Java field TV with the same read-and-wrap steps as every constant property.
			get {
				const string __id = "TV.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TW']"
		[Register ("TW")]
		public static global::Net.SF.Scuba.Data.Country Tw {
			get {
				// Worked key for Tw: 'TW' is the field, 'Lnet/sf/scuba/data/Country;' its type.
				const string __id = "TW.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='TZ']"
		[Register ("TZ")]
		public static global::Net.SF.Scuba.Data.Country Tz {
			get {
				const string __id = "TZ.Lnet/sf/scuba/data/Country;";
				// TZ is a static field, so it is read with only the class from _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='UA']"
		[Register ("UA")]
		public static global::Net.SF.Scuba.Data.Country Ua {
			get {
				const string __id = "UA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The Country wrapper for UA is what the getter returns, unchanged.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='UG']"
		[Register ("UG")]
		public static global::Net.SF.Scuba.Data.Country Ug {
			// Ug reads Java field UG anew on each call; callers needing it often can keep the
			// result.
			get {
				const string __id = "UG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='UM']"
		[Register ("UM")]
		public static global::Net.SF.Scuba.Data.Country Um {
			get {
				// The key for Um names UM exactly as the Java class declares it.
				const string __id = "UM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='US']"
		[Register ("US")]
		public static global::Net.SF.Scuba.Data.Country Us {
			get {
				const string __id = "US.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads US and returns a local reference owned by this getter until
				// the next line.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='UY']"
		[Register ("UY")]
		public static global::Net.SF.Scuba.Data.Country Uy {
			get {
				const string __id = "UY.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper for UY takes over the local reference because of TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='UZ']"
		[Register ("UZ")]
		public static global::Net.SF.Scuba.Data.Country Uz {
			// Uz exposes the Java field UZ read-only, as a Country.
			get {
				const string __id = "UZ.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='VA']"
		[Register ("VA")]
		public static global::Net.SF.Scuba.Data.Country Va {
			get {
				// Key 'VA.Lnet/sf/scuba/data/Country;' is passed unchanged to the static-field
				// lookup.
				const string __id = "VA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='VC']"
		[Register ("VC")]
		public static global::Net.SF.Scuba.Data.Country Vc {
			get {
				const string __id = "VC.Lnet/sf/scuba/data/Country;";
				// VC is read without any receiver object, through the static accessor of _members.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='VE']"
		[Register ("VE")]
		public static global::Net.SF.Scuba.Data.Country Ve {
			get {
				const string __id = "VE.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject<Country> wraps VE's handle and the wrapper is returned.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='VG']"
		[Register ("VG")]
		public static global::Net.SF.Scuba.Data.Country Vg {
			// Vg reads Java field VG on every access, across JNI.
			get {
				const string __id = "VG.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='VI']"
		[Register ("VI")]
		public static global::Net.SF.Scuba.Data.Country Vi {
			get {
				// The key for Vi keeps the Java spelling VI; the property spelling is not
				// consulted.
				const string __id = "VI.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='VN']"
		[Register ("VN")]
		public static global::Net.SF.Scuba.Data.Country Vn {
			get {
				const string __id = "VN.Lnet/sf/scuba/data/Country;";
				// GetObjectValue returns VN's value as a local reference for GetObject.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='VU']"
		[Register ("VU")]
		public static global::Net.SF.Scuba.Data.Country Vu {
			get {
				const string __id = "VU.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Ownership of the reference read from VU moves into the wrapper here.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='WF']"
		[Register ("WF")]
		public static global::Net.SF.Scuba.Data.Country Wf {
			// Wf binds Java field WF; it follows the same steps as the first constant, Ad.
			get {
				const string __id = "WF.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='WS']"
		[Register ("WS")]
		public static global::Net.SF.Scuba.Data.Country Ws {
			get {
				// Worked key for Ws: 'WS.Lnet/sf/scuba/data/Country;', name and descriptor joined
				// by a dot.
				const string __id = "WS.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='YE']"
		[Register ("YE")]
		public static global::Net.SF.Scuba.Data.Country Ye {
			get {
				const string __id = "YE.Lnet/sf/scuba/data/Country;";
				// YE is read through the static accessor with no instance involved.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='YT']"
		[Register ("YT")]
		public static global::Net.SF.Scuba.Data.Country Yt {
			get {
				const string __id = "YT.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper for YT is typed Country and returned directly.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ZA']"
		[Register ("ZA")]
		public static global::Net.SF.Scuba.Data.Country Za {
			// Za reads Java field ZA each time; it is a live view, not a stored copy.
			get {
				const string __id = "ZA.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ZM']"
		[Register ("ZM")]
		public static global::Net.SF.Scuba.Data.Country Zm {
			get {
				// The key for Zm names ZM in its Java casing, since the lookup compares names
				// exactly.
				const string __id = "ZM.Lnet/sf/scuba/data/Country;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/field[@name='ZW']"
		[Register ("ZW")]
		public static global::Net.SF.Scuba.Data.Country Zw {
			get {
				const string __id = "ZW.Lnet/sf/scuba/data/Country;";
				// GetObjectValue reads ZW, the last constant, through the same static accessor as
				// all the others.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared JNI member table for the Java class net/sf/scuba/data/ISOCountry, paired with
		/// this managed type; every static field read, instance call and static call in this class
		/// resolves its __id key through it. Being static readonly, one table serves all instances
		/// and all properties, and JniPeerMembers, ThresholdClass, ThresholdType and class_ref all
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/data/ISOCountry", typeof (global::Net.SF.Scuba.Data.ISOCountry));

		/// <summary>
		/// Uses new to hide the base type's class_ref, so code naming ISOCountry.class_ref gets the
		/// handle of the ISOCountry Java class rather than that of Country. The handle is the one
		/// held by _members' peer type; callers receive it without taking ownership of it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// PeerReference.Handle is the raw JNI class handle behind _members' JniPeerType.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overrides the Java.Lang.Object hook so that base-class code asking for this object's
		/// member table gets ISOCountry's _members; the two attributes keep the property out of
		/// debugger views and editor completion lists.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static table itself, the same object for every instance.
			get { return _members; }
		}

		/// <summary>
		/// Handle of the ISOCountry Java class, paired with ThresholdType below; Java.Lang.Object
		/// uses this pair when it has to tell this binding type apart from managed subclasses of
		/// it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The same handle that class_ref returns, taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Type half of the threshold pair, hidden from the debugger and editor like
		/// JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(ISOCountry) passed to XAPeerMembers, so it stays
			// ISOCountry even when this instance belongs to a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ISOCountry reference; transfer says whether the new wrapper takes
		/// over javaReference or leaves it with the caller. It is the only constructor declared and
		/// it is protected, so instances reach managed code as wrappers around existing Java
		/// objects, for example from the static properties or Values, rather than by creating new
		/// Java objects here.
		/// </summary>
		protected ISOCountry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for getName; null until GetGetNameHandler first runs, then
		/// reused for every later request.
		/// </summary>
		static Delegate cb_getName;
		/// <summary>
		/// Java reaches this when getName is called on a Java object whose managed class overrides
		/// Name: it finds the managed wrapper for native__this, reads Name so that any override
		/// runs, and returns the result to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI caller; the wrapper lookup
			// must not delete that reference.
			global::Net.SF.Scuba.Data.ISOCountry __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.ISOCountry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString converts the .NET string into a Java string reference, which
			// becomes the native return value seen by Java.
			return JNIEnv.NewString (__this.Name);
		}
		/// <summary>
		/// Connector named in the Register attribute on Name's getter; the runtime asks it for the
		/// delegate to register as the native body of getName.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			// Builds the delegate only on the first request; later calls return the cached
			// instance.
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			// The same delegate object is handed out on every call after the first.
			return cb_getName;
		}

		/// <summary>
		/// Managed-to-Java direction: reading Name calls Java getName on this object's peer and
		/// converts the returned Java string to a .NET string.
		/// </summary>
		public unsafe override string Name {
			// Register ties this getter to Java method getName with descriptor
			// ()Ljava/lang/String; and names GetGetNameHandler as its connector for the reverse
			// direction.
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				// Key 'getName.()Ljava/lang/String;': method name before the dot, JNI signature
				// after it, meaning no parameters and a String result.
				const string __id = "getName.()Ljava/lang/String;";
				// The finally block is empty because no arguments are passed, so there is nothing
				// to keep alive across the call.
				try {
					// InvokeVirtualObjectMethod calls getName on this object's Java peer through
					// _members; null stands for the empty argument list.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString takes over the returned local reference with TransferLocalRef and
					// produces the .NET string that Name returns.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getNationality, built on first use by
		/// GetGetNationalityHandler.
		/// </summary>
		static Delegate cb_getNationality;
		/// <summary>
		/// Java-to-managed path for getNationality: wraps native__this, reads Nationality so that a
		/// managed override runs, and returns a new Java string.
		/// </summary>
		static IntPtr n_GetNationality (IntPtr jnienv, IntPtr native__this)
		{
			// The caller's reference to this object is borrowed, hence DoNotTransfer; deleting it
			// here would invalidate it for the Java caller.
			global::Net.SF.Scuba.Data.ISOCountry __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.ISOCountry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Nationality value is turned into a Java string reference for the JNI
			// return.
			return JNIEnv.NewString (__this.Nationality);
		}
		/// <summary>
		/// Connector that the Register attribute on Nationality's getter names; it supplies
		/// n_GetNationality wrapped as a delegate.
		/// </summary>
		static Delegate GetGetNationalityHandler ()
		{
			// Lazy creation: the delegate is made on the first call and kept in cb_getNationality.
			if (cb_getNationality == null)
				cb_getNationality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNationality);
			// Returns the cached delegate, which stays the same for the rest of the process.
			return cb_getNationality;
		}

		/// <summary>
		/// Reading Nationality calls Java getNationality on the peer and converts the Java string
		/// result to .NET.
		/// </summary>
		public unsafe override string Nationality {
			// Maps this getter to Java getNationality with signature ()Ljava/lang/String; and to
			// its connector GetGetNationalityHandler.
			[global::Android.Runtime.Register ("getNationality", "()Ljava/lang/String;", "GetGetNationalityHandler")]
			get {
				// Signature trace: () means no parameters, Ljava/lang/String; means a
				// java.lang.String result.
				const string __id = "getNationality.()Ljava/lang/String;";
				// No argument array exists, so the finally has nothing to release.
				try {
					// The call goes to getNationality on this object's Java peer, with null as the
					// empty argument list.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The local string reference returned by Java is handed to GetString, which
					// converts it and takes ownership.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for compareTo(Country); the handler below fills it on first
		/// use.
		/// </summary>
		static Delegate cb_compareTo_Lnet_sf_scuba_data_Country_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for compareTo, named in the Register attribute on CompareTo; it wraps
		/// n_CompareTo_Lnet_sf_scuba_data_Country_ as a three-argument delegate returning int.
		/// </summary>
		static Delegate GetCompareTo_Lnet_sf_scuba_data_Country_Handler ()
		{
			// The delegate is built once; later requests return the stored instance.
			if (cb_compareTo_Lnet_sf_scuba_data_Country_ == null)
				cb_compareTo_Lnet_sf_scuba_data_Country_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_CompareTo_Lnet_sf_scuba_data_Country_);
			// Returns the delegate cached in cb_compareTo_Lnet_sf_scuba_data_Country_.
			return cb_compareTo_Lnet_sf_scuba_data_Country_;
		}

		/// <summary>
		/// Java-to-managed path for compareTo: both native__this and native_o are borrowed
		/// references, each is turned into a managed wrapper, and the managed CompareTo result goes
		/// back to Java unchanged as the int return value.
		/// </summary>
		static int n_CompareTo_Lnet_sf_scuba_data_Country_ (IntPtr jnienv, IntPtr native__this, IntPtr native_o)
		{
			// The receiver is wrapped without taking ownership, since the JNI caller still owns
			// native__this.
			global::Net.SF.Scuba.Data.ISOCountry __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.ISOCountry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as Country, the Java parameter type, so any Country object
			// can arrive here, not only an ISOCountry.
			global::Net.SF.Scuba.Data.Country p0 = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.Country> (native_o, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual CompareTo, so a managed override decides the result seen by Java.
			int __ret = __this.CompareTo (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// CompareTo is declared virtual here rather than override, and Register maps it to
		/// compareTo with one Country parameter and an int result, with
		/// GetCompareTo_Lnet_sf_scuba_data_Country_Handler as the connector for calls coming from
		/// Java.
		/// </summary>
		[global::Android.Runtime.Register ("compareTo", "(Lnet/sf/scuba/data/Country;)I", "GetCompareTo_Lnet_sf_scuba_data_Country_Handler")]
		public unsafe virtual int CompareTo (global::Net.SF.Scuba.Data.Country o)
		{
			const string __id = "compareTo.(Lnet/sf/scuba/data/Country;)I";
			try {
				// stackalloc creates a one-slot argument array on the stack, which is why the
				// method is unsafe; the array disappears when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null o becomes IntPtr.Zero, which Java receives as null; otherwise the cast to
				// Java.Lang.Object exposes the JNI Handle of o's peer.
				__args [0] = new JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
				// InvokeVirtualInt32Method calls compareTo on this object's peer, and the int it
				// returns is passed straight back to the caller.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// GC.KeepAlive keeps the wrapper o reachable until the JNI call has returned, so
				// the handle placed in the argument slot stays valid while Java uses it.
				GC.KeepAlive (o);
			}
		}

		/// <summary>
		/// Cached callback delegate for toAlpha2Code, set on the first call to
		/// GetToAlpha2CodeHandler.
		/// </summary>
		static Delegate cb_toAlpha2Code;
		/// <summary>
		/// Java-to-managed path for toAlpha2Code: wraps the borrowed receiver, calls ToAlpha2Code
		/// so an override runs, and returns a new Java string.
		/// </summary>
		static IntPtr n_ToAlpha2Code (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer keeps native__this owned by the caller; this method only borrows it to
			// find the wrapper.
			global::Net.SF.Scuba.Data.ISOCountry __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.ISOCountry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed code string is converted into a Java string reference for the native
			// return.
			return JNIEnv.NewString (__this.ToAlpha2Code ());
		}
		/// <summary>
		/// Connector named by the Register attribute on ToAlpha2Code; it supplies n_ToAlpha2Code as
		/// a delegate.
		/// </summary>
		static Delegate GetToAlpha2CodeHandler ()
		{
			// The delegate is created only on the first request and cached for later ones.
			if (cb_toAlpha2Code == null)
				cb_toAlpha2Code = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToAlpha2Code);
			// Returns the cached toAlpha2Code delegate.
			return cb_toAlpha2Code;
		}

		/// <summary>
		/// Overrides the Country member and maps it to Java toAlpha2Code with signature
		/// ()Ljava/lang/String;, connector GetToAlpha2CodeHandler.
		/// </summary>
		[global::Android.Runtime.Register ("toAlpha2Code", "()Ljava/lang/String;", "GetToAlpha2CodeHandler")]
		public unsafe override string ToAlpha2Code ()
		{
			// Key trace: toAlpha2Code takes no parameters, shown by (), and returns a
			// java.lang.String.
			const string __id = "toAlpha2Code.()Ljava/lang/String;";
			// No arguments are passed, so the finally has nothing to keep alive.
			try {
				// Calls toAlpha2Code on this object's Java peer through _members with an empty
				// argument list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the returned Java string and takes over its local reference
				// via TransferLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for toAlpha3Code, filled by GetToAlpha3CodeHandler on its first
		/// call.
		/// </summary>
		static Delegate cb_toAlpha3Code;
		/// <summary>
		/// Java-to-managed path for toAlpha3Code: wraps the borrowed receiver, calls ToAlpha3Code
		/// so an override runs, and returns a new Java string.
		/// </summary>
		static IntPtr n_ToAlpha3Code (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver reference is borrowed from the JNI caller, hence DoNotTransfer.
			global::Net.SF.Scuba.Data.ISOCountry __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.ISOCountry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The .NET result of ToAlpha3Code becomes a Java string reference returned to Java.
			return JNIEnv.NewString (__this.ToAlpha3Code ());
		}
		/// <summary>
		/// Connector named in the Register attribute on ToAlpha3Code; it wraps n_ToAlpha3Code as a
		/// delegate.
		/// </summary>
		static Delegate GetToAlpha3CodeHandler ()
		{
			// Builds the delegate lazily; after the first call the stored instance is reused.
			if (cb_toAlpha3Code == null)
				cb_toAlpha3Code = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToAlpha3Code);
			// Returns the cached toAlpha3Code delegate.
			return cb_toAlpha3Code;
		}

		/// <summary>
		/// Overrides the Country member and maps it to Java toAlpha3Code with signature
		/// ()Ljava/lang/String;, connector GetToAlpha3CodeHandler.
		/// </summary>
		[global::Android.Runtime.Register ("toAlpha3Code", "()Ljava/lang/String;", "GetToAlpha3CodeHandler")]
		public unsafe override string ToAlpha3Code ()
		{
			// Key trace: the name toAlpha3Code, then () for no parameters and Ljava/lang/String;
			// for a String result.
			const string __id = "toAlpha3Code.()Ljava/lang/String;";
			// With no arguments there is nothing to release or keep alive in the finally.
			try {
				// Calls toAlpha3Code on this object's Java peer; null is the empty argument list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is given to GetString, which converts it and takes
				// ownership.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for valueOf, set on the first call to GetValueOfHandler.
		/// </summary>
		static Delegate cb_valueOf;
		/// <summary>
		/// Java-to-managed path for valueOf: wraps the borrowed receiver and returns the int from
		/// ValueOf, so an override decides the value; no string conversion is needed.
		/// </summary>
		static int n_ValueOf (IntPtr jnienv, IntPtr native__this)
		{
			// native__this stays owned by the JNI caller, so the wrapper lookup uses
			// DoNotTransfer.
			global::Net.SF.Scuba.Data.ISOCountry __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Data.ISOCountry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from ValueOf is returned directly as the JNI int result.
			return __this.ValueOf ();
		}
		/// <summary>
		/// Connector named in the Register attribute on ValueOf; it wraps n_ValueOf as a delegate
		/// returning int.
		/// </summary>
		static Delegate GetValueOfHandler ()
		{
			// The delegate is created once, on the first request, and then reused.
			if (cb_valueOf == null)
				cb_valueOf = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ValueOf);
			// Returns the cached valueOf delegate.
			return cb_valueOf;
		}

		/// <summary>
		/// Overrides the Country member and maps it to Java valueOf with signature ()I, an int
		/// result with no parameters, connector GetValueOfHandler.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "()I", "GetValueOfHandler")]
		public unsafe override int ValueOf ()
		{
			const string __id = "valueOf.()I";
			// No arguments and no returned reference, so the finally has nothing to do.
			try {
				// InvokeVirtualInt32Method returns the int from valueOf directly, so no JNI
				// reference has to be released.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='ISOCountry']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lnet/sf/scuba/data/Country;", "")]
		public static unsafe global::Net.SF.Scuba.Data.Country[] Values ()
		{
			// Signature trace: () means no parameters, [Lnet/sf/scuba/data/Country; means an array
			// of Country.
			const string __id = "values.()[Lnet/sf/scuba/data/Country;";
			// Nothing is passed in, so the finally has nothing to keep alive.
			try {
				// StaticMethods is used because values is static on the Java class; null is the
				// empty argument list. The Register attribute above has an empty connector, since
				// a static method cannot be overridden and needs no Java-to-managed handler.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray converts the Java array into a managed Country[], wrapping each element
				// as Country, and with TransferLocalRef it takes over the array's local reference.
				return (global::Net.SF.Scuba.Data.Country[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.SF.Scuba.Data.Country));
			} finally {
			}
		}

	}
}
