/*
 * Image view that scales its drawable uniformly until it covers the padded content area, then
 * shifts it to center horizontally while keeping its top edge on the view's top, so any extra
 * height is cut off at the bottom. The matrix is recomputed on every frame change and layout pass,
 * and every constructor switches to the Matrix scale type so Android applies that matrix.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace TorteZa.Droid
{
    public class CustomImageViewBottomCrop : CustomImageView
    {
        #region Constructors

        public CustomImageViewBottomCrop(Context context) : base(context)
        {
            SetScaleType(ScaleType.Matrix);
        }

        public CustomImageViewBottomCrop(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetScaleType(ScaleType.Matrix);
        }

        public CustomImageViewBottomCrop(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            SetScaleType(ScaleType.Matrix);
        }

        public CustomImageViewBottomCrop(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            SetScaleType(ScaleType.Matrix);
        }

        /// <summary>
        /// Runtime constructor used when a managed wrapper is made for an existing Java object; it
        /// also needs the Matrix scale type.
        /// </summary>
        protected CustomImageViewBottomCrop(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            SetScaleType(ScaleType.Matrix);
        }

        #endregion Constructors

        #region Override Methods

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            // Recomputed after layout so the matrix reflects the final size and padding.
            ComputeMatrix();
        }

        protected override bool SetFrame(int l, int t, int r, int b)
        {
            // Runs before the base call, which is what stores the new frame.
            ComputeMatrix();
            return base.SetFrame(l, t, r, b);
        }

        #endregion Override Methods

        #region Private Methods

        private void ComputeMatrix()
        {
            Matrix matrix = ImageMatrix;
            float scale;
            // Padding is excluded so scaling covers only the content box.
            int viewWidth = Width - PaddingLeft - PaddingRight;
            int viewHeight = Height - PaddingTop - PaddingBottom;

            // With no drawable the existing matrix is assigned back unchanged.
            if (Drawable != null)
            {
                int drawableWidth = Drawable.IntrinsicWidth;
                int drawableHeight = Drawable.IntrinsicHeight;

                // Cross-multiplied aspect test: a drawable wider than the view scales to the
                // view's height, otherwise to its width, so both sides always cover the box.
                // Example: view 100x200 and drawable 50x50 give 10000 > 5000, so scale is 200/50 =
                // 4.
                if (drawableWidth * viewHeight > drawableHeight * viewWidth)
                {
                    scale = (float)viewHeight / (float)drawableHeight;
                }
                else
                {
                    scale = (float)viewWidth / (float)drawableWidth;
                }

                matrix.SetScale(scale, scale);

                // Center bottom the image
                if (drawableWidth * scale > viewWidth)
                {
                    float dx = -((drawableWidth * scale - viewWidth) / 2);
                    matrix.PostTranslate(dx, 0);
                }
            }

            // Assigned back so the view draws with the new scale and offset.
            ImageMatrix = matrix;
        }

        #endregion Private Methods
    }
}
