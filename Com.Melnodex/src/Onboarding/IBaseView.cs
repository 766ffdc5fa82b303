/*
 * Declares the view contract used to show and hide Android views, with or without animation, and
 * to display a centered toast. The animated show-down and hide-up variants take a
 * ViewUtils.IAnimationFinish listener, which is the nested Java type ViewUtils$AnimationFinish.
 * The remaining show and hide calls take only the view.
 */
using System;

using Android.Runtime;
using Com.Melnodex.Onboarding.Commons.Entity;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Com.Melnodex.Onboarding.Bam2.Interactor.Network;
using Java.IO;
using Android.Graphics;
using Android.Views;

namespace Com.Melnodex.Onboarding
{
    [Register ("com/melnodex/onboarding/BaseView", "", "Com.Melnodex.Onboarding.IBaseViewInvoker")]
    public interface IBaseView : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        [Register ("showView", "(Landroid/view/View;)V", "GetShowView_Landroid_view_View_Handler:Com.Melnodex.Onboarding.IBaseViewInvoker, OnBoardingSDK")]
        void ShowView(Android.Views.View view);

        /// <summary>
        /// Argument order is view, then listener, matching the JNI signature; HideViewAnimatedUp
        /// follows the same order.
        /// </summary>
        [Register ("showViewAnimatedDown", "(Landroid/view/View;Lcom/melnodex/onboarding/commons/entity/ViewUtils$AnimationFinish;)V", "GetShowViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_Handler:Com.Melnodex.Onboarding.IBaseViewInvoker, OnBoardingSDK")]
        void ShowViewAnimatedDown(Android.Views.View view, Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish listener);

        [Register ("hideView", "(Landroid/view/View;)V", "GetHideView_Landroid_view_View_Handler:Com.Melnodex.Onboarding.IBaseViewInvoker, OnBoardingSDK")]
        void HideView(Android.Views.View view);

        [Register ("hideViewAnimatedUp", "(Landroid/view/View;Lcom/melnodex/onboarding/commons/entity/ViewUtils$AnimationFinish;)V", "GetHideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_Handler:Com.Melnodex.Onboarding.IBaseViewInvoker, OnBoardingSDK")]
        void HideViewAnimatedUp(Android.Views.View view, Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish listener);

        /// <summary>
        /// (Ljava/lang/String;I)V passes the text and then a Java int duration. The signature fixes
        /// neither the unit nor the allowed values.
        /// </summary>
        [Register ("showCenterToast", "(Ljava/lang/String;I)V", "GetShowCenterToast_Ljava_lang_String_IHandler:Com.Melnodex.Onboarding.IBaseViewInvoker, OnBoardingSDK")]
        void ShowCenterToast(string text, int duration);

        /// <summary>
        /// Unlike the down and up variants, this animated show takes no completion listener.
        /// </summary>
        [Register ("showViewAnimatedBottomUp", "(Landroid/view/View;)V", "GetShowViewAnimatedBottomUp_Landroid_view_View_Handler:Com.Melnodex.Onboarding.IBaseViewInvoker, OnBoardingSDK")]
        void ShowViewAnimatedBottomUp(Android.Views.View view);
    }
}
