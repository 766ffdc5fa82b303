/*
 * Resolves Java class names in six packages to managed type names, so nested Java classes can be
 * matched to their bindings. RegisterPackages gives TypeManager two parallel arrays, package
 * prefixes and lookup delegates, which are paired by position. Each delegate builds its mapping
 * array on its first call and caches it in a static field. It then passes that array and the
 * queried class name to Lookup, which turns a matching entry into a Type or returns null. Each
 * entry has the form "javaName:ManagedName", where $ separates nested Java classes and / separates
 * nested managed types.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	class __TypeRegistrations {

		/// <summary>
		/// IL2057 is suppressed because Type.GetType receives a name that is only known at run
		/// time, which trimming analysis cannot follow.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2057")]
		static Type? Lookup (string[] mappings, string javaType)
		{
			// If no entry matches javaType, null comes back here and Type.GetType is never called.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t is null)
				return null;
			// Type.GetType returns null instead of throwing when the name cannot be resolved, so a
			// matched entry can still yield null.
			return Type.GetType (t);
		}

		/// <summary>
		/// Prefixes and delegates are paired by index, so the fourth prefix,
		/// com/melnodex/onboarding/facial/presenter, is served by the fourth delegate. A new
		/// package needs an entry at the same position in both arrays.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[]{ "com/melnodex/dobbackend", "com/melnodex/onboarding/capturer/protocol", "com/melnodex/onboarding/commons/entity/workflow", "com/melnodex/onboarding/facial/presenter", "com/melnodex/onboarding/libs/libjingle_peerconnection", "com/melnodex/onboarding/mrz/protocol" },
					new global::System.Converter<string, Type?>[]{
						lookup_com_melnodex_dobbackend_package,
						lookup_com_melnodex_onboarding_capturer_protocol_package,
						lookup_com_melnodex_onboarding_commons_entity_workflow_package,
						lookup_com_melnodex_onboarding_facial_presenter_package,
						lookup_com_melnodex_onboarding_libs_libjingle_peerconnection_package,
						lookup_com_melnodex_onboarding_mrz_protocol_package,
					}
			);
		}

		/// <summary>
		/// Stays null until the first lookup in this package, then keeps the array for later calls.
		/// </summary>
		static string[]? package_com_melnodex_dobbackend_mappings;
		/// <summary>
		/// For a klass of "com/melnodex/dobbackend/DoBBackend$TypeFile", the second entry applies
		/// and the name after its colon, Com.Melnodex.Dobbackend.IDoBBackend/TypeFile, goes to
		/// Type.GetType.
		/// </summary>
		static Type? lookup_com_melnodex_dobbackend_package (string klass)
		{
			if (package_com_melnodex_dobbackend_mappings == null) {
				package_com_melnodex_dobbackend_mappings = new string[]{
					"com/melnodex/dobbackend/DoBBackend$Environment:Com.Melnodex.Dobbackend.IDoBBackend/Environment",
					"com/melnodex/dobbackend/DoBBackend$TypeFile:Com.Melnodex.Dobbackend.IDoBBackend/TypeFile"
				};
			}
			return Lookup (package_com_melnodex_dobbackend_mappings, klass);
		}

		/// <summary>
		/// Cached mappings for the capturer protocol package, filled on first use.
		/// </summary>
		static string[]? package_com_melnodex_onboarding_capturer_protocol_mappings;
		/// <summary>
		/// The Presenter$DefaultImpls entry is nested two levels deep and maps to
		/// IDocumentIOContract/IPresenter/DefaultImpls.
		/// </summary>
		static Type? lookup_com_melnodex_onboarding_capturer_protocol_package (string klass)
		{
			if (package_com_melnodex_onboarding_capturer_protocol_mappings == null) {
				package_com_melnodex_onboarding_capturer_protocol_mappings = new string[]{
					"com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Companion:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/Companion",
					"com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$DefaultImpls:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenter/DefaultImpls"
				};
			}
			return Lookup (package_com_melnodex_onboarding_capturer_protocol_mappings, klass);
		}

		static string[]? package_com_melnodex_onboarding_commons_entity_workflow_mappings;
		/// <summary>
		/// Companion classes nest inside CurrentEvent and OBError. The four entries are in
		/// ascending order of Java name, as they are in the other tables.
		/// </summary>
		static Type? lookup_com_melnodex_onboarding_commons_entity_workflow_package (string klass)
		{
			if (package_com_melnodex_onboarding_commons_entity_workflow_mappings == null) {
				package_com_melnodex_onboarding_commons_entity_workflow_mappings = new string[]{
					"com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate/CurrentEvent",
					"com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent$Companion:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate/CurrentEvent/Companion",
					"com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate/OBError",
					"com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError$Companion:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate/OBError/Companion"
				};
			}
			return Lookup (package_com_melnodex_onboarding_commons_entity_workflow_mappings, klass);
		}

		/// <summary>
		/// Holds a single entry, so only SelfieContractor$Companion can resolve in this package.
		/// </summary>
		static string[]? package_com_melnodex_onboarding_facial_presenter_mappings;
		static Type? lookup_com_melnodex_onboarding_facial_presenter_package (string klass)
		{
			if (package_com_melnodex_onboarding_facial_presenter_mappings == null) {
				package_com_melnodex_onboarding_facial_presenter_mappings = new string[]{
					"com/melnodex/onboarding/facial/presenter/SelfieContractor$Companion:Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/Companion"
				};
			}
			return Lookup (package_com_melnodex_onboarding_facial_presenter_mappings, klass);
		}

		static string[]? package_com_melnodex_onboarding_libs_libjingle_peerconnection_mappings;
		/// <summary>
		/// The largest table, with twelve entries. For VideoFrame$TextureBuffer$Type, the outer
		/// VideoFrame keeps its name while TextureBuffer becomes the interface ITextureBuffer,
		/// giving VideoFrame/ITextureBuffer/Type.
		/// </summary>
		static Type? lookup_com_melnodex_onboarding_libs_libjingle_peerconnection_package (string klass)
		{
			if (package_com_melnodex_onboarding_libs_libjingle_peerconnection_mappings == null) {
				package_com_melnodex_onboarding_libs_libjingle_peerconnection_mappings = new string[]{
					"com/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraStatistics:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer/CameraStatistics",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoDecoder$DecodeInfo:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoDecoder/DecodeInfo",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoDecoder$Settings:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoDecoder/Settings",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$BitrateAllocation:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/BitrateAllocation",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$CodecSpecificInfo:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/CodecSpecificInfo",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$CodecSpecificInfoH264:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/CodecSpecificInfoH264",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$CodecSpecificInfoVP8:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/CodecSpecificInfoVP8",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$CodecSpecificInfoVP9:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/CodecSpecificInfoVP9",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$EncodeInfo:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/EncodeInfo",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$ScalingSettings:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/ScalingSettings",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder$Settings:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoder/Settings",
					"com/melnodex/onboarding/libs/libjingle_peerconnection/VideoFrame$TextureBuffer$Type:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.VideoFrame/ITextureBuffer/Type"
				};
			}
			return Lookup (package_com_melnodex_onboarding_libs_libjingle_peerconnection_mappings, klass);
		}

		static string[]? package_com_melnodex_onboarding_mrz_protocol_mappings;
		/// <summary>
		/// Works the same way as the other delegates, with a single Companion entry under
		/// IMrzContract.
		/// </summary>
		static Type? lookup_com_melnodex_onboarding_mrz_protocol_package (string klass)
		{
			if (package_com_melnodex_onboarding_mrz_protocol_mappings == null) {
				package_com_melnodex_onboarding_mrz_protocol_mappings = new string[]{
					"com/melnodex/onboarding/mrz/protocol/MrzContract$Companion:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/Companion"
				};
			}
			return Lookup (package_com_melnodex_onboarding_mrz_protocol_mappings, klass);
		}
	}
}
