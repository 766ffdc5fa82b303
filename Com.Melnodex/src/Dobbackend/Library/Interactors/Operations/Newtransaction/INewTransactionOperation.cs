/*
 * Binds a Java interface to .NET, so that managed code can call a Java implementation of it or
 * supply its own. It has three read-only string properties and StartOperation, which returns an
 * ErrorCode. Each Register attribute pairs a member with its Java method name and JNI signature,
 * and names a handler on INewTransactionOperationInvoker in the OnBoardingSDK assembly that the
 * runtime uses to route calls across JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Dobbackend.Library.Entities;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/interface[@name='NewTransactionOperation']"
	[Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperation", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationInvoker")]
	public interface INewTransactionOperation : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		string? JsonResponse {
			[Register ("getJsonResponse", "()Ljava/lang/String;", "GetGetJsonResponseHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationInvoker, OnBoardingSDK")] get;
		}

		string? TokenDob {
			[Register ("getTokenDob", "()Ljava/lang/String;", "GetGetTokenDobHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationInvoker, OnBoardingSDK")] get;
		}

		string? UserId {
			[Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationInvoker, OnBoardingSDK")] get;
		}

		/// <summary>
		/// The return type is nullable, so StartOperation may return null instead of an ErrorCode.
		/// </summary>
		[Register ("startOperation", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", "GetStartOperationHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationInvoker, OnBoardingSDK")]
		global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? StartOperation ();

	}
}
