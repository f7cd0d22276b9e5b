/*
 * Text extraction strategy that records where given strings are drawn on a PDF page. The caller
 * passes a dictionary whose keys are the texts to find, each with a null value. As iTextSharp
 * reports each rendered text chunk, RenderText fills in a rectangle for a key the first time a
 * chunk matches it exactly. Keys that already hold a rectangle, and text not in the dictionary,
 * are ignored.
 */
using System.Collections.Generic;
using iTextSharp.text.pdf.parser;
using iTextSharp.text;

namespace CYVETO.Sys.Pdf
{
    public class iTextSharp_GetSignatureLocationTextExtractionStrategy : SimpleTextExtractionStrategy
    {
        private Dictionary<string, Rectangle> output;

        public iTextSharp_GetSignatureLocationTextExtractionStrategy(Dictionary<string, Rectangle> output)
            : base()
        {
            this.output = output;
        }

        public override void RenderText(TextRenderInfo renderInfo)
        {
            string text = renderInfo.GetText();
            // Only a whole-chunk match against a key still set to null is recorded, so later
            // occurrences do not move a rectangle already found; a text split across several
            // chunks never matches.
            if (output.ContainsKey(text) && output[text] == null)
            {
                LineSegment segment = renderInfo.GetBaseline();
                Vector start = segment.GetStartPoint();
                Vector end = segment.GetEndPoint();

                float startX = start[Vector.I1];
                float startY = start[Vector.I2];
                float endX = end[Vector.I1];
                float endY = end[Vector.I2];

                Vector ascentLineStart = renderInfo.GetAscentLine().GetStartPoint();
                Vector ascentLineEnd = renderInfo.GetAscentLine().GetEndPoint();

                float ascX= ascentLineStart[Vector.I1];
                float ascY = ascentLineStart[Vector.I2];
                float ascEndX = ascentLineEnd[Vector.I1];
                float ascEndY = ascentLineEnd[Vector.I2];

                Vector descentLineStart = renderInfo.GetDescentLine().GetStartPoint();
                Vector descentLineEnd = renderInfo.GetDescentLine().GetEndPoint();

                float descX= descentLineStart[Vector.I1];
                float descY = descentLineStart[Vector.I2];
                float descEndX = descentLineEnd[Vector.I1];
                float descEndY = descentLineEnd[Vector.I2];

                // The box spans the baseline's start and end X, and vertically runs from the
                // descent line's start Y to the ascent line's start Y, covering the full glyph
                // height.
                Rectangle rectangle=new Rectangle(startX, descY , endX, ascY);
                output[text] = rectangle;
            }
        }
    }


}
