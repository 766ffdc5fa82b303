/*
 * Exposes the constants of a Java websocket error enum to C# as static properties, each of which
 * reads the Java static field through JNI and wraps the result. A single static JniPeerMembers,
 * _members, bound to the Java class name, is shared by every property, ValueOf, Values and the
 * peer-support overrides, and every field read and method call on the Java class goes through it.
 * Each getter builds a key from field name and type descriptor, reads the field as a local
 * reference and hands ownership of that reference to GetObject. ValueOf turns a C# string into a
 * Java string, calls Java's static valueOf and deletes its own string reference in a finally
 * block; Values calls values() and converts the returned Java array into a managed array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketError", DoNotGenerateAcw=true)]
	public sealed class WebSocketError : global::Java.Lang.Enum {
		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='COMPRESSION_ERROR']"
		[Register ("COMPRESSION_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError CompressionError {
			// Nothing is cached here: every read of CompressionError performs a fresh static field
			// read through JNI and wraps the result.
			get {
				// The key is the field name, a dot, then the field's JNI type descriptor, here
				// COMPRESSION_ERROR and Lcom/melnodex/onboarding/websocket/WebSocketError;, and
				// both parts must match the Java class.
				const string __id = "COMPRESSION_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				// GetObjectValue returns a JNI local reference to the enum constant stored in that
				// static field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives that local reference to GetObject, which releases it once
				// the wrapper holds its own, so the getter deletes nothing itself.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='CONTINUATION_NOT_CLOSED']"
		[Register ("CONTINUATION_NOT_CLOSED")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError ContinuationNotClosed {
			get {
				// The text before the dot, CONTINUATION_NOT_CLOSED, is the same name given to the
				// Register attribute above, and the two must stay equal.
				const string __id = "CONTINUATION_NOT_CLOSED.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='DECOMPRESSION_ERROR']"
		[Register ("DECOMPRESSION_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError DecompressionError {
			get {
				const string __id = "DECOMPRESSION_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Because ownership is transferred, reading DecompressionError repeatedly in a
				// loop does not pile up local references in the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='EXTENSIONS_CONFLICT']"
		[Register ("EXTENSIONS_CONFLICT")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError ExtensionsConflict {
			// Returns a wrapper around a Java object, not a C# enum value, so it cannot be used as
			// a constant case label in a C# switch.
			get {
				const string __id = "EXTENSIONS_CONFLICT.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='EXTENSION_PARSE_ERROR']"
		[Register ("EXTENSION_PARSE_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError ExtensionParseError {
			get {
				// The package path in the descriptor uses slashes, so the only dot in this key is
				// the separator between EXTENSION_PARSE_ERROR and its type.
				const string __id = "EXTENSION_PARSE_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='FLUSH_ERROR']"
		[Register ("FLUSH_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError FlushError {
			get {
				const string __id = "FLUSH_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				// The static field belongs to the class held by _members, so no instance is
				// needed; __v is a JniObjectReference value, not yet a managed wrapper.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='FRAGMENTED_CONTROL_FRAME']"
		[Register ("FRAGMENTED_CONTROL_FRAME")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError FragmentedControlFrame {
			get {
				const string __id = "FRAGMENTED_CONTROL_FRAME.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject either finds the managed peer already registered for this Java object
				// or creates one through the internal constructor further down.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='FRAME_MASKED']"
		[Register ("FRAME_MASKED")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError FrameMasked {
			get {
				// Object-type descriptors start with L and end with a semicolon, so dropping the
				// trailing semicolon from a key like this one makes the field lookup fail.
				const string __id = "FRAME_MASKED.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='HOSTNAME_UNVERIFIED']"
		[Register ("HOSTNAME_UNVERIFIED")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError HostnameUnverified {
			// The properties follow the ASCII order of their Java field names, so a property's
			// position says nothing about the constant's Java ordinal.
			get {
				const string __id = "HOSTNAME_UNVERIFIED.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='HTTP_HEADER_FAILURE']"
		[Register ("HTTP_HEADER_FAILURE")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError HttpHeaderFailure {
			get {
				const string __id = "HTTP_HEADER_FAILURE.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// ValueOf("HTTP_HEADER_FAILURE") refers to the same Java constant; it takes the
				// Java field name, not the C# property name HttpHeaderFailure.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='INSUFFICENT_DATA']"
		[Register ("INSUFFICENT_DATA")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError InsufficentData {
			// Java enum constants are single objects within their class, so each read of
			// INSUFFICENT_DATA refers to the same Java object even if the managed wrappers differ.
			get {
				const string __id = "INSUFFICENT_DATA.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='INSUFFICIENT_MEMORY_FOR_PAYLOAD']"
		[Register ("INSUFFICIENT_MEMORY_FOR_PAYLOAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError InsufficientMemoryForPayload {
			get {
				const string __id = "INSUFFICIENT_MEMORY_FOR_PAYLOAD.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject is generic over WebSocketError, so the returned wrapper is already
				// typed and the caller needs no cast.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='INTERRUPTED_IN_READING']"
		[Register ("INTERRUPTED_IN_READING")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError InterruptedInReading {
			get {
				// A key mismatch only shows at run time: the compiler sees a plain string, so a
				// typo in INTERRUPTED_IN_READING compiles but fails on the first read.
				const string __id = "INTERRUPTED_IN_READING.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='INVALID_PAYLOAD_LENGTH']"
		[Register ("INVALID_PAYLOAD_LENGTH")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError InvalidPayloadLength {
			// Java enum constant fields are final, so every read of InvalidPayloadLength yields
			// the same Java constant.
			get {
				const string __id = "INVALID_PAYLOAD_LENGTH.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='IO_ERROR_IN_READING']"
		[Register ("IO_ERROR_IN_READING")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError IoErrorInReading {
			get {
				const string __id = "IO_ERROR_IN_READING.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The handle inside __v must not be used after this line, since TransferLocalRef
				// hands its release to GetObject.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='IO_ERROR_IN_WRITING']"
		[Register ("IO_ERROR_IN_WRITING")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError IoErrorInWriting {
			get {
				// This key differs from the IO_ERROR_IN_READING key only before the dot; the
				// descriptor after it is identical across all keys in this class.
				const string __id = "IO_ERROR_IN_WRITING.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='MESSAGE_CONSTRUCTION_ERROR']"
		[Register ("MESSAGE_CONSTRUCTION_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError MessageConstructionError {
			get {
				const string __id = "MESSAGE_CONSTRUCTION_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				// StaticFields on _members reaches only fields of the Java class bound there, so
				// this key cannot name a field of another class.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NON_ZERO_RESERVED_BITS']"
		[Register ("NON_ZERO_RESERVED_BITS")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NonZeroReservedBits {
			// Inherited Java.Lang.Enum members such as Name() and Ordinal() report the Java side's
			// values; for this constant Name() gives NON_ZERO_RESERVED_BITS.
			get {
				const string __id = "NON_ZERO_RESERVED_BITS.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NOT_IN_CREATED_STATE']"
		[Register ("NOT_IN_CREATED_STATE")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NotInCreatedState {
			get {
				const string __id = "NOT_IN_CREATED_STATE.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper keeps a global reference of its own, so it stays usable after the
				// getter returns even though the local one has been released.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NOT_SWITCHING_PROTOCOLS']"
		[Register ("NOT_SWITCHING_PROTOCOLS")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NotSwitchingProtocols {
			get {
				// All keys share one template, so a copied block for a new constant must change
				// both this text before the dot and the Register name.
				const string __id = "NOT_SWITCHING_PROTOCOLS.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NO_CONNECTION_HEADER']"
		[Register ("NO_CONNECTION_HEADER")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NoConnectionHeader {
			// Comes after NOT_SWITCHING_PROTOCOLS because in ASCII the letter T of NOT precedes
			// the underscore of NO_.
			get {
				const string __id = "NO_CONNECTION_HEADER.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NO_MORE_FRAME']"
		[Register ("NO_MORE_FRAME")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NoMoreFrame {
			get {
				const string __id = "NO_MORE_FRAME.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Each read costs a static field access plus a peer lookup, so keeping the result
				// in a local variable avoids repeating both inside loops.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NO_SEC_WEBSOCKET_ACCEPT_HEADER']"
		[Register ("NO_SEC_WEBSOCKET_ACCEPT_HEADER")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NoSecWebsocketAcceptHeader {
			// Getter only, and it just reads and wraps, so reading it changes no state in this
			// class.
			get {
				const string __id = "NO_SEC_WEBSOCKET_ACCEPT_HEADER.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NO_UPGRADE_HEADER']"
		[Register ("NO_UPGRADE_HEADER")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NoUpgradeHeader {
			get {
				const string __id = "NO_UPGRADE_HEADER.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				// The key carries no class name of its own; the Java class comes from _members and
				// the part after the dot only names the field's type.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NO_UPGRADE_IN_CONNECTION_HEADER']"
		[Register ("NO_UPGRADE_IN_CONNECTION_HEADER")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NoUpgradeInConnectionHeader {
			// Sorted between NO_UPGRADE_HEADER and NO_WEBSOCKET_IN_UPGRADE_HEADER because at the
			// first differing letter H comes before I.
			get {
				const string __id = "NO_UPGRADE_IN_CONNECTION_HEADER.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='NO_WEBSOCKET_IN_UPGRADE_HEADER']"
		[Register ("NO_WEBSOCKET_IN_UPGRADE_HEADER")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError NoWebsocketInUpgradeHeader {
			get {
				const string __id = "NO_WEBSOCKET_IN_UPGRADE_HEADER.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The read must come before the wrap, since GetObject needs the handle that the
				// read produced.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='OPENING_HAHDSHAKE_REQUEST_FAILURE']"
		[Register ("OPENING_HAHDSHAKE_REQUEST_FAILURE")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError OpeningHahdshakeRequestFailure {
			get {
				// The Java field name OPENING_HAHDSHAKE_REQUEST_FAILURE must read the same in this
				// key, the Register attribute and any ValueOf call.
				const string __id = "OPENING_HAHDSHAKE_REQUEST_FAILURE.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='OPENING_HANDSHAKE_RESPONSE_FAILURE']"
		[Register ("OPENING_HANDSHAKE_RESPONSE_FAILURE")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError OpeningHandshakeResponseFailure {
			// Like every property here it has no setter, so C# code cannot assign a different
			// constant to the Java field.
			get {
				const string __id = "OPENING_HANDSHAKE_RESPONSE_FAILURE.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='PERMESSAGE_DEFLATE_INVALID_MAX_WINDOW_BITS']"
		[Register ("PERMESSAGE_DEFLATE_INVALID_MAX_WINDOW_BITS")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError PermessageDeflateInvalidMaxWindowBits {
			get {
				// Only the field name before the dot varies in length; the descriptor after it is
				// fixed, so every key ends with the same suffix.
				const string __id = "PERMESSAGE_DEFLATE_INVALID_MAX_WINDOW_BITS.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='PERMESSAGE_DEFLATE_UNSUPPORTED_PARAMETER']"
		[Register ("PERMESSAGE_DEFLATE_UNSUPPORTED_PARAMETER")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError PermessageDeflateUnsupportedParameter {
			// Getters are independent of one another and share only the read-only _members, so
			// adding or removing one affects no other.
			get {
				const string __id = "PERMESSAGE_DEFLATE_UNSUPPORTED_PARAMETER.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='PROXY_HANDSHAKE_ERROR']"
		[Register ("PROXY_HANDSHAKE_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError ProxyHandshakeError {
			get {
				const string __id = "PROXY_HANDSHAKE_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				// JniPeerMembers resolves the field for PROXY_HANDSHAKE_ERROR from the key; the
				// getter never handles a field ID itself.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='SOCKET_CONNECT_ERROR']"
		[Register ("SOCKET_CONNECT_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError SocketConnectError {
			get {
				const string __id = "SOCKET_CONNECT_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// With TransferLocalRef, unlike DoNotTransfer, GetObject owns and frees the local
				// handle, so nothing here deletes __v.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='SOCKET_INPUT_STREAM_FAILURE']"
		[Register ("SOCKET_INPUT_STREAM_FAILURE")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError SocketInputStreamFailure {
			get {
				// The descriptor names this same enum class because Java enum constants are static
				// fields of their own type.
				const string __id = "SOCKET_INPUT_STREAM_FAILURE.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='SOCKET_OUTPUT_STREAM_FAILURE']"
		[Register ("SOCKET_OUTPUT_STREAM_FAILURE")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError SocketOutputStreamFailure {
			get {
				const string __id = "SOCKET_OUTPUT_STREAM_FAILURE.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='SOCKET_OVERLAY_ERROR']"
		[Register ("SOCKET_OVERLAY_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError SocketOverlayError {
			get {
				const string __id = "SOCKET_OVERLAY_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The result wraps a Java enum instance, so it can be passed to bound Java methods
				// that take a WebSocketError without conversion.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='SSL_HANDSHAKE_ERROR']"
		[Register ("SSL_HANDSHAKE_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError SslHandshakeError {
			get {
				const string __id = "SSL_HANDSHAKE_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				// GetObjectValue is the object variant of the static field readers, needed because
				// an enum constant is a reference, not a primitive.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='STATUS_LINE_BAD_FORMAT']"
		[Register ("STATUS_LINE_BAD_FORMAT")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError StatusLineBadFormat {
			// Static, so no WebSocketError instance is needed; the class's statics, _members
			// included, are initialized before the first read.
			get {
				const string __id = "STATUS_LINE_BAD_FORMAT.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='STATUS_LINE_EMPTY']"
		[Register ("STATUS_LINE_EMPTY")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError StatusLineEmpty {
			get {
				const string __id = "STATUS_LINE_EMPTY.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// If the field read throws, no local reference reaches GetObject and nothing is
				// left to release.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='TEXT_MESSAGE_CONSTRUCTION_ERROR']"
		[Register ("TEXT_MESSAGE_CONSTRUCTION_ERROR")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError TextMessageConstructionError {
			get {
				// TEXT_MESSAGE_CONSTRUCTION_ERROR is a separate Java field from
				// MESSAGE_CONSTRUCTION_ERROR; a key names the whole field and never matches on a
				// suffix.
				const string __id = "TEXT_MESSAGE_CONSTRUCTION_ERROR.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='TOO_LONG_CONTROL_FRAME_PAYLOAD']"
		[Register ("TOO_LONG_CONTROL_FRAME_PAYLOAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError TooLongControlFramePayload {
			// Precedes TOO_LONG_PAYLOAD because, after the shared TOO_LONG_ prefix, C sorts before
			// P.
			get {
				const string __id = "TOO_LONG_CONTROL_FRAME_PAYLOAD.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='TOO_LONG_PAYLOAD']"
		[Register ("TOO_LONG_PAYLOAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError TooLongPayload {
			// The property name is the Java field name TOO_LONG_PAYLOAD with underscores removed
			// and each word capitalised, the same pattern every property follows.
			get {
				const string __id = "TOO_LONG_PAYLOAD.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNEXPECTED_CONTINUATION_FRAME']"
		[Register ("UNEXPECTED_CONTINUATION_FRAME")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnexpectedContinuationFrame {
			get {
				// First of five keys beginning UNEXPECTED_; the lookup compares the whole name, so
				// a shared prefix never picks the wrong constant.
				const string __id = "UNEXPECTED_CONTINUATION_FRAME.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNEXPECTED_ERROR_IN_READING_THREAD']"
		[Register ("UNEXPECTED_ERROR_IN_READING_THREAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnexpectedErrorInReadingThread {
			// Counterpart of UnexpectedErrorInWritingThread below; the two keys differ only in
			// READING versus WRITING.
			get {
				const string __id = "UNEXPECTED_ERROR_IN_READING_THREAD.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNEXPECTED_ERROR_IN_WRITING_THREAD']"
		[Register ("UNEXPECTED_ERROR_IN_WRITING_THREAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnexpectedErrorInWritingThread {
			// Callers that need the Java name of the returned constant can use the wrapper's
			// Name() instead of the C# property name.
			get {
				const string __id = "UNEXPECTED_ERROR_IN_WRITING_THREAD.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNEXPECTED_RESERVED_BIT']"
		[Register ("UNEXPECTED_RESERVED_BIT")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnexpectedReservedBit {
			// A different Java constant from NON_ZERO_RESERVED_BITS, read by its own key, so
			// neither getter can return the other's value.
			get {
				const string __id = "UNEXPECTED_RESERVED_BIT.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNEXPECTED_SEC_WEBSOCKET_ACCEPT_HEADER']"
		[Register ("UNEXPECTED_SEC_WEBSOCKET_ACCEPT_HEADER")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnexpectedSecWebsocketAcceptHeader {
			get {
				// Last of the UNEXPECTED_ keys in ASCII order, since S follows C, E and R at the
				// first differing letter.
				const string __id = "UNEXPECTED_SEC_WEBSOCKET_ACCEPT_HEADER.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNKNOWN_OPCODE']"
		[Register ("UNKNOWN_OPCODE")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnknownOpcode {
			get {
				const string __id = "UNKNOWN_OPCODE.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Passing the handle with TransferLocalRef is the same ownership rule that ValueOf
				// and Values use at the end of the class.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNSUPPORTED_EXTENSION']"
		[Register ("UNSUPPORTED_EXTENSION")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnsupportedExtension {
			get {
				// Shares the UNSUPPORTED_ prefix with the last key; E sorts before P, which puts
				// this property first of the two.
				const string __id = "UNSUPPORTED_EXTENSION.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath enum field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/enum-field[@name='UNSUPPORTED_PROTOCOL']"
		[Register ("UNSUPPORTED_PROTOCOL")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketError UnsupportedProtocol {
			// Last property in name order; a constant added to the Java enum is only reachable as
			// a property once a matching getter is added here, though Values() already returns it.
			get {
				const string __id = "UNSUPPORTED_PROTOCOL.Lcom/melnodex/onboarding/websocket/WebSocketError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Yields the same class handle that ThresholdClass returns, read from the peer type held
		/// by _members; internal, so only this assembly sees it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies the shared _members so inherited Java.Lang.Object and Java.Lang.Enum members
		/// issue their JNI calls against this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle the runtime uses as its threshold; it reads the same peer reference as
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the typeof(WebSocketError) given to _members; because the class is sealed, no
		/// managed subclass can differ from it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The one descriptor every member here uses, built once during static initialization from
		/// the slash-separated JNI class name and the managed type, both of which must match the
		/// Java class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketError", typeof (WebSocketError));

		/// <summary>
		/// Internal rather than protected since the class is sealed; the getters, ValueOf and
		/// Values all get their instances from Java, and the runtime uses this signature to wrap a
		/// handle, taking ownership as transfer says.
		/// </summary>
		internal WebSocketError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketError;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketError? ValueOf (string? name)
		{
			// Creates a Java string whose local reference this method owns and must delete, which
			// the finally block does.
			IntPtr native_name = JNIEnv.NewString (name);
			// All work after the string exists sits inside try, so its reference is released
			// whether valueOf returns or throws.
			try {
				// One argument slot on the stack, matching the single String parameter in the JNI
				// signature; it lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The key is the method name, a dot, then the JNI signature; Java's valueOf
				// matches the exact constant name, so ValueOf("FLUSH_ERROR") finds the constant,
				// while ValueOf("FlushError") makes Java throw and the exception reaches the
				// caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketError;", __args);
				// The returned local reference to the constant goes to GetObject with ownership,
				// as in the property getters.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases only the argument string; the result's reference was already handed
				// over when the wrapper was made.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketError']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/melnodex/onboarding/websocket/WebSocketError;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketError[]? Values ()
		{
			// Calls Java's values(), which returns a new array of every constant in Java
			// declaration order; GetArray copies the elements into a managed WebSocketError array,
			// and TransferLocalRef lets it release the Java array reference afterwards.
			return (global::Com.Melnodex.Onboarding.Websocket.WebSocketError[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/melnodex/onboarding/websocket/WebSocketError;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Websocket.WebSocketError));
		}

	}
}
