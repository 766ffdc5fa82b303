#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Textos {
	
	
	public sealed partial class OBStrings : global::Java.Lang.Object {
		
		public sealed partial class Permission : global::Java.Lang.Object {
			
			public sealed partial class PermissionAudio : global::Java.Lang.Enum {
				
				private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$permission$permissionAudio", typeof (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionAudio));
				
				public unsafe string Text {
					[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
					get {
						const string __id = "getText.()Ljava/lang/String;";
						
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
					[global::Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
					set {
						const string __id = "setText.(Ljava/lang/String;)V";
						IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_value);
							_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
					
				}
				
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$permission$permissionAudio;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.Permission.PermissionAudio ValueOf (string p0)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$permission$permissionAudio;";
					IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						var __rsval = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionAudio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						return __rsval;
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$permission$permissionAudio;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.Permission.PermissionAudio[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/textos/OBStrings$permission$permissionAudio;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionAudio[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionAudio));
				}
				
			}
			
			[global::Android.Runtime.RegisterAttribute("com/melnodex/textos/OBStrings$permission$permissionCamera", DoNotGenerateAcw=true)]
			public sealed partial class PermissionCamera : global::Java.Lang.Enum {
				
				private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$permission$permissionCamera", typeof (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera));
				
				[global::Android.Runtime.Register ("accept")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera Accept {
					get {
						const string __id = "accept.Lcom/melnodex/textos/OBStrings$permission$permissionCamera;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				[global::Android.Runtime.Register ("body")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera Body {
					get {
						const string __id = "body.Lcom/melnodex/textos/OBStrings$permission$permissionCamera;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				[global::Android.Runtime.Register ("cancel")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera Cancel {
					get {
						const string __id = "cancel.Lcom/melnodex/textos/OBStrings$permission$permissionCamera;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				[global::Android.Runtime.Register ("title")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera Title {
					get {
						const string __id = "title.Lcom/melnodex/textos/OBStrings$permission$permissionCamera;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get {
						return _members.ManagedPeerType;
					}
				}
				
				internal PermissionCamera (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				
				public unsafe string Text {
					[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
					get {
						const string __id = "getText.()Ljava/lang/String;";
						
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
					[global::Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
					set {
						const string __id = "setText.(Ljava/lang/String;)V";
						IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_value);
							_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
					
				}
				
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$permission$permissionCamera;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera ValueOf (string p0)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$permission$permissionCamera;";
					IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						var __rsval = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						return __rsval;
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$permission$permissionCamera;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/textos/OBStrings$permission$permissionCamera;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionCamera));
				}
				
			}
			
			[global::Android.Runtime.RegisterAttribute("com/melnodex/textos/OBStrings$permission$permissionReadMrz", DoNotGenerateAcw=true)]
			public sealed partial class PermissionReadMrz : global::Java.Lang.Enum {
				
				private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$permission$permissionReadMrz", typeof (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz));
				
				[global::Android.Runtime.Register ("accept")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz Accept {
					get {
						const string __id = "accept.Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				[global::Android.Runtime.Register ("body")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz Body {
					get {
						const string __id = "body.Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				[global::Android.Runtime.Register ("cancel")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz Cancel {
					get {
						const string __id = "cancel.Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				[global::Android.Runtime.Register ("title")]
				public static global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz Title {
					get {
						const string __id = "title.Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get {
						return _members.ManagedPeerType;
					}
				}
				
				internal PermissionReadMrz (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				
				public unsafe string Text {
					[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
					get {
						const string __id = "getText.()Ljava/lang/String;";
						
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
					[global::Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
					set {
						const string __id = "setText.(Ljava/lang/String;)V";
						IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_value);
							_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
						} finally {
							global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
					
				}
				
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz ValueOf (string p0)
				{
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;";
					IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						var __rsval = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						return __rsval;
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				
				[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/textos/OBStrings$permission$permissionReadMrz;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Textos.OBStrings.Permission.PermissionReadMrz));
				}
				
			}
		}
		
		[global::Android.Runtime.RegisterAttribute("com/melnodex/textos/OBStrings$preferences", DoNotGenerateAcw=true)]
		public sealed partial class Preferences : global::Java.Lang.Enum {
			
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$preferences", typeof (global::Com.Melnodex.Textos.OBStrings.Preferences));
			
			[global::Android.Runtime.Register ("file_key")]
			public static global::Com.Melnodex.Textos.OBStrings.Preferences FileKey {
				get {
					const string __id = "file_key.Lcom/melnodex/textos/OBStrings$preferences;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Preferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			
			internal Preferences (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			public unsafe string Text {
				[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getText.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
				set {
					const string __id = "setText.(Ljava/lang/String;)V";
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				
			}
			
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$preferences;", "")]
			public static unsafe global::Com.Melnodex.Textos.OBStrings.Preferences ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$preferences;";
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					var __rsval = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Preferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					return __rsval;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			
			[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$preferences;", "")]
			public static unsafe global::Com.Melnodex.Textos.OBStrings.Preferences[] Values ()
			{
				const string __id = "values.()[Lcom/melnodex/textos/OBStrings$preferences;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Melnodex.Textos.OBStrings.Preferences[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Textos.OBStrings.Preferences));
			}
			
		}
		
		[global::Android.Runtime.RegisterAttribute("com/melnodex/textos/OBStrings$steps", DoNotGenerateAcw=true)]
		public sealed partial class Steps : global::Java.Lang.Enum {
			
			private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$steps", typeof (global::Com.Melnodex.Textos.OBStrings.Steps));
			
			[global::Android.Runtime.Register ("certificate")]
			public static global::Com.Melnodex.Textos.OBStrings.Steps Certificate {
				get {
					const string __id = "certificate.Lcom/melnodex/textos/OBStrings$steps;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			[global::Android.Runtime.Register ("idObverse")]
			public static global::Com.Melnodex.Textos.OBStrings.Steps IdObverse {
				get {
					const string __id = "idObverse.Lcom/melnodex/textos/OBStrings$steps;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			[global::Android.Runtime.Register ("idReverse")]
			public static global::Com.Melnodex.Textos.OBStrings.Steps IdReverse {
				get {
					const string __id = "idReverse.Lcom/melnodex/textos/OBStrings$steps;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			[global::Android.Runtime.Register ("passport")]
			public static global::Com.Melnodex.Textos.OBStrings.Steps Passport {
				get {
					const string __id = "passport.Lcom/melnodex/textos/OBStrings$steps;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			[global::Android.Runtime.Register ("readNFC")]
			public static global::Com.Melnodex.Textos.OBStrings.Steps ReadNFC {
				get {
					const string __id = "readNFC.Lcom/melnodex/textos/OBStrings$steps;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			[global::Android.Runtime.Register ("selfie")]
			public static global::Com.Melnodex.Textos.OBStrings.Steps Selfie {
				get {
					const string __id = "selfie.Lcom/melnodex/textos/OBStrings$steps;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			[global::Android.Runtime.Register ("selfieVideo")]
			public static global::Com.Melnodex.Textos.OBStrings.Steps SelfieVideo {
				get {
					const string __id = "selfieVideo.Lcom/melnodex/textos/OBStrings$steps;";
					
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			
			internal Steps (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			public unsafe string Text {
				[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getText.()Ljava/lang/String;";
					
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
				set {
					const string __id = "setText.(Ljava/lang/String;)V";
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
				
			}
			
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$steps;", "")]
			public static unsafe global::Com.Melnodex.Textos.OBStrings.Steps ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$steps;";
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					var __rsval = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.Steps> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					return __rsval;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			
			[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$steps;", "")]
			public static unsafe global::Com.Melnodex.Textos.OBStrings.Steps[] Values ()
			{
				const string __id = "values.()[Lcom/melnodex/textos/OBStrings$steps;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Melnodex.Textos.OBStrings.Steps[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Textos.OBStrings.Steps));
			}
			
		}
		
		[global::Android.Runtime.RegisterAttribute("com/melnodex/textos/OBStrings$view", DoNotGenerateAcw=true)]
		public sealed partial class View : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("com/melnodex/textos/OBStrings$view$bigToast", DoNotGenerateAcw=true)]
			public sealed partial class BigToast : global::Java.Lang.Enum {
				
				[global::Android.Runtime.Register ("downDevice")]
				public static global::Com.Melnodex.Textos.OBStrings.View.BigToast DownDevice {
					get {
						const string __id = "downDevice.Lcom/melnodex/textos/OBStrings$view$bigToast;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.BigToast> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				[global::Android.Runtime.Register ("rotateFace")]
				public static global::Com.Melnodex.Textos.OBStrings.View.BigToast RotateFace {
					get {
						const string __id = "rotateFace.Lcom/melnodex/textos/OBStrings$view$bigToast;";
						
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.BigToast> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get {
						return _members.ManagedPeerType;
					}
				}
				
				internal BigToast (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
			
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$view", typeof (global::Com.Melnodex.Textos.OBStrings.View));
			
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			
			internal View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe View () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				const string __id = "()V";
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}
		}
	}
}
#pragma warning restore 1591
