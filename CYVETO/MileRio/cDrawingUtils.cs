/*
 * Overlays a sequence of images. A copy of the first image becomes the canvas, and each later
 * image is drawn onto it at its offset, either as is or with scaled opacity and one color made
 * transparent.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Pomocná třída pro skládání obrázků
    /// </summary>
    public static class cDrawingUtils
    {
        /// <summary>
        /// An empty array returns null. A null array throws before the try block, while any failure
        /// inside the block is swallowed and whatever img holds at that moment is returned.
        /// </summary>
        public static Image MergeImages(MergeImageParameters[] Params)
        {
            Image img = null;
            if (Params.Length > 0)
            {
                try
                {
                    // Cloned so the caller's first image is not drawn on.
                    img = (Image)Params[0].Image.Clone();
                    using (Graphics gr = Graphics.FromImage(img))
                    {
                        using (ImageAttributes ia = new ImageAttributes())
                        {
                            for (int i = 1; i < Params.Length; i++)
                            {
                                // An Alpha of exactly 1 takes the plain path, which applies
                                // neither ClearColor nor the matrix.
                                if (Params[i].Alpha == 1f)
                                {
                                    gr.DrawImageUnscaledAndClipped(Params[i].Image, new Rectangle(Convert.ToInt32(Params[i].OffsetX), Convert.ToInt32(Params[i].OffsetY), Params[i].Image.Width, Params[i].Image.Height));
                                }
                                else
                                {
                                    // Identity matrix except for the alpha row, which multiplies
                                    // each pixel's opacity by Alpha. For example, 0.5 turns a
                                    // fully opaque pixel half transparent.
                                    float[][] fa = new float[][] {
                                    new float[] {1,0,0,0,0},
                                    new float[] {0,1,0,0,0},
                                    new float[] {0,0,1,0,0},
                                    new float[] {0,0,0,Params[i].Alpha,0},
                                    new float[] {0,0,0,0,1}};

                                    // Key and matrix are set again on each pass because ia is
                                    // shared by all layers. Equal low and high keys make only
                                    // ClearColor transparent.
                                    ia.SetColorKey(Params[i].ClearColor, Params[i].ClearColor);
                                    ia.SetColorMatrix(new ColorMatrix(fa), ColorMatrixFlag.Default, ColorAdjustType.Default);
                                    gr.DrawImage(Params[i].Image, new Rectangle(Convert.ToInt32(Params[i].OffsetX), Convert.ToInt32(Params[i].OffsetY), Params[i].Image.Width - 0, Params[i].Image.Height - 0), 0, 0, Params[i].Image.Width, Params[i].Image.Height, GraphicsUnit.Pixel, ia);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Ignore errors
                }
            }
            return img;
        }


    }
}
