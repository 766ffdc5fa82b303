/*
 * Declares, as a managed interface, a Java callback contract for a socket's life cycle: frames
 * received and sent, whole text and binary messages, errors at each stage, state changes,
 * handshake, disconnection and the socket's worker threads. Every callback except OnProgressUpdate
 * takes the WebSocket first, so one implementation can serve several sockets and tell them apart.
 * Calls on a Java object that implements the contract go through the invoker type named in the
 * interface's Register attribute. Apart from OnProgressUpdate, its callbacks use the same Java
 * names and JNI signatures as IWebSocketListener. It does not derive from that interface, though,
 * so an object implementing one is not thereby the other.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Webrtc.Websocket {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/websocket/CustomListenerActions", "", "Com.Melnodex.Onboarding.Webrtc.Websocket.ICustomListenerActionsInvoker")]
	public partial interface ICustomListenerActions : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Receives a java.lang.Throwable rather than a WebSocketException, so it can carry any
		/// kind of error, not only socket ones.
		/// </summary>
		[Register ("handleCallbackError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/Throwable;)V", "")]
		void HandleCallbackError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Java.Lang.Throwable cause);

		/// <summary>
		/// Frame callbacks such as this one pass one WebSocketFrame, and they all share the JNI
		/// signature (WebSocket, WebSocketFrame) returning void, marked V.
		/// </summary>
		[Register ("onBinaryFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnBinaryFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// The [B in the signature is a Java byte array, and the payload arrives here as a managed
		/// byte[].
		/// </summary>
		[Register ("onBinaryMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "")]
		void OnBinaryMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] binary);

		[Register ("onCloseFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnCloseFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// Like OnError, OnFrameError, OnSendError and OnUnexpectedError, this receives a
		/// WebSocketException, not a general Throwable.
		/// </summary>
		[Register ("onConnectError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "")]
		void OnConnectError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause);

		[Register ("onContinuationFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnContinuationFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// The server's and the client's close frames come as separate arguments, followed by the
		/// boolean closedByServer, which is the Z in the JNI signature.
		/// </summary>
		[Register ("onDisconnected", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Lcom/melnodex/onboarding/websocket/WebSocketFrame;Z)V", "")]
		void OnDisconnected (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame serverCloseFrame, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame clientCloseFrame, bool closedByServer);

		[Register ("onError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "")]
		void OnError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause);

		[Register ("onFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// Pairs the exception with the single frame concerned, whereas OnMessageError receives a
		/// whole list of frames.
		/// </summary>
		[Register ("onFrameError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnFrameError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		[Register ("onFrameSent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnFrameSent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		[Register ("onFrameUnsent", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnFrameUnsent (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// The compressed payload arrives as a byte array alongside the exception.
		/// </summary>
		[Register ("onMessageDecompressionError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "")]
		void OnMessageDecompressionError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] compressed);

		/// <summary>
		/// The java.util.List of frames is exposed as IList&lt;WebSocketFrame&gt;, so the frames
		/// can be counted and indexed from managed code.
		/// </summary>
		[Register ("onMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Ljava/util/List;)V", "")]
		void OnMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame> frames);

		[Register ("onPingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnPingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		[Register ("onPongFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnPongFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// This is the only callback with no socket argument. Its element type, java.lang.Void, has
		/// no instances, so any entries in the array are null and only its length can carry
		/// anything. Because of params, a managed caller may pass no arguments at all and get an
		/// empty array.
		/// </summary>
		[Register ("onProgressUpdate", "([Ljava/lang/Void;)V", "")]
		void OnProgressUpdate (params global::Java.Lang.Void[]? progress);

		[Register ("onSendError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnSendError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		[Register ("onSendingFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnSendingFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// The request line comes as a plain string, and the headers come as a list whose elements
		/// are string arrays.
		/// </summary>
		[Register ("onSendingHandshake", "(Lcom/melnodex/onboarding/websocket/WebSocket;Ljava/lang/String;Ljava/util/List;)V", "")]
		void OnSendingHandshake (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, string requestLine, global::System.Collections.Generic.IList<string[]> headers);

		/// <summary>
		/// The new state arrives as a WebSocketState wrapper object, not as a number.
		/// </summary>
		[Register ("onStateChanged", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketState;)V", "")]
		void OnStateChanged (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketState newState);

		[Register ("onTextFrame", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketFrame;)V", "")]
		void OnTextFrame (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketFrame frame);

		/// <summary>
		/// Only the byte-array form of onTextMessage is declared here, so the managed name needs no
		/// suffix, unlike the two forms in IWebSocketListener.
		/// </summary>
		[Register ("onTextMessage", "(Lcom/melnodex/onboarding/websocket/WebSocket;[B)V", "")]
		void OnTextMessage (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, byte[] data);

		/// <summary>
		/// The text message's raw bytes come with the exception as a byte array.
		/// </summary>
		[Register ("onTextMessageError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;[B)V", "")]
		void OnTextMessageError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause, byte[] data);

		/// <summary>
		/// Thread callbacks pass a ThreadType and the java.lang.Thread concerned, and
		/// OnThreadStarted and OnThreadStopping take the same three arguments.
		/// </summary>
		[Register ("onThreadCreated", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "")]
		void OnThreadCreated (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread);

		[Register ("onThreadStarted", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "")]
		void OnThreadStarted (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread);

		[Register ("onThreadStopping", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/ThreadType;Ljava/lang/Thread;)V", "")]
		void OnThreadStopping (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.ThreadType threadType, global::Java.Lang.Thread thread);

		[Register ("onUnexpectedError", "(Lcom/melnodex/onboarding/websocket/WebSocket;Lcom/melnodex/onboarding/websocket/WebSocketException;)V", "")]
		void OnUnexpectedError (global::Com.Melnodex.Onboarding.Websocket.WebSocket websocket, global::Com.Melnodex.Onboarding.Websocket.WebSocketException cause);
	}
}
