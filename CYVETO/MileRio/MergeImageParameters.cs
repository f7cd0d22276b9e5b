/*
 * Holds the settings for merging an image, namely opacity, source image, clear color and X/Y
 * offsets, as a mutable value type whose properties read and write private fields without checks.
 */
using System.Drawing;
using CYVETO.MileRio;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Assignment copies every field, so setting a property on a copy leaves the original
    /// unchanged; new MergeImageParameters() gives alpha 0, unlike Default.
    /// </summary>
    public struct MergeImageParameters
    {
        private float mAlpha;
        private Image mImage;
        private Color mColor;
        private float mOffsetX;
        private float mOffsetY;

        /// <summary>
        /// Builds a new value on each read: alpha 1, no image, opaque clear color and zero offsets.
        /// </summary>
        public static MergeImageParameters Default
        {
            get
            {
                return new MergeImageParameters(1f, null, Color.FromArgb(255, 0, 128, 128), 0f, 0f);
            }
        }

        public MergeImageParameters(float Alpha, Image Image, Color ClearColor, float OffsetX, float OffsetY)
        {
            mAlpha = Alpha;
            mImage = Image;
            mColor = ClearColor;
            mOffsetX = OffsetX;
            mOffsetY = OffsetY;
        }

        public float OffsetX
        {
            get { return mOffsetX; }
            set { mOffsetX = value; }
        }

        public float OffsetY
        {
            get { return mOffsetY; }
            set { mOffsetY = value; }
        }

        public float Alpha
        {
            get { return mAlpha; }
            set { mAlpha = value; }
        }

        public Image Image
        {
            get { return mImage; }
            set { mImage = value; }
        }

        public Color ClearColor
        {
            get { return mColor; }
            set { mColor = value; }
        }
    }
}
