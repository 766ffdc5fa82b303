/*
 * Declares the Java callback contract through which session events reach an implementation, each
 * as a JSON object that may be null. Each Register attribute pairs a managed method with its Java
 * name and JNI signature, and the interface names the invoker type that wraps Java
 * implementations.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Webrtc.Websocket {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/websocket/EventManager", "", "Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManagerInvoker")]
	public partial interface IEventManager : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		[Register ("filterEventDispatched", "(Lorg/json/JSONObject;)V", "")]
		void FilterEventDispatched (global::Org.Json.JSONObject? @params);

		[Register ("iceCandidateEvent", "(Lorg/json/JSONObject;)V", "")]
		void IceCandidateEvent (global::Org.Json.JSONObject? @params);

		[Register ("mediaError", "(Lorg/json/JSONObject;)V", "")]
		void MediaError (global::Org.Json.JSONObject? @params);

		[Register ("participantJoinedEvent", "(Lorg/json/JSONObject;)V", "")]
		void ParticipantJoinedEvent (global::Org.Json.JSONObject? @params);

		[Register ("participantLeftEvent", "(Lorg/json/JSONObject;)V", "")]
		void ParticipantLeftEvent (global::Org.Json.JSONObject? @params);

		[Register ("participantPublishedEvent", "(Lorg/json/JSONObject;)V", "")]
		void ParticipantPublishedEvent (global::Org.Json.JSONObject? @params);

		[Register ("recordingStartedEvent", "(Lorg/json/JSONObject;)V", "")]
		void RecordingStartedEvent (global::Org.Json.JSONObject? @params);

		[Register ("recordingStoppedEvent", "(Lorg/json/JSONObject;)V", "")]
		void RecordingStoppedEvent (global::Org.Json.JSONObject? @params);

		[Register ("sendMessageEvent", "(Lorg/json/JSONObject;)V", "")]
		void SendMessageEvent (global::Org.Json.JSONObject? @params);

		/// <summary>
		/// This is the only method that takes no JSON: it hands the implementation a
		/// CustomWebSocket, which the annotation allows to be null.
		/// </summary>
		[Register ("setWebSocket", "(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", "")]
		void SetWebSocket (global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? webSocket);

		[Register ("streamPropertyChanged", "(Lorg/json/JSONObject;)V", "")]
		void StreamPropertyChanged (global::Org.Json.JSONObject? @params);

		/// <summary>
		/// Unlike the rest, it also takes a string named method ahead of the JSON parameters, and
		/// either may be null.
		/// </summary>
		[Register ("undefined", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		void Undefined (string? method, global::Org.Json.JSONObject? @params);
	}
}
