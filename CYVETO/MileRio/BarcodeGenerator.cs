/*
 * Draws a Code 128 set B barcode with GDI+. VratSymbolyCode128 turns the text into symbol values.
 * DrawCode128 adds up the module widths of those symbols' patterns, scales them to fit Width, and
 * fills one black rectangle per bar. Set Width and Height before drawing; (x, y) is the top-left
 * corner of the barcode.
 */
using System;
using System.Drawing;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Kreslí čárový kód Code 128 (sada B: znaky ASCII 32..127) do obdélníku Width x Height od bodu (x, y),
    /// s klidovou zónou 10 modulů z každé strany. Použito pro tisk štítků dokumentů DMS.
    /// </summary>
    public class BarcodeGenerator
    {
        // Šířky pruh/mezera/pruh/mezera/pruh/mezera pro hodnoty 0..105, 106 = stop (7 prvků).
        private static readonly string[] vzory = {
            "212222","222122","222221","121223","121322","131222","122213","122312","132212","221213",
            "221312","231212","112232","122132","122231","113222","123122","123221","223211","221132",
            "221231","213212","223112","312131","311222","321122","321221","312212","322112","322211",
            "212123","212321","232121","111323","131123","131321","112313","132113","132311","211313",
            "231113","231311","112133","112331","132131","113123","113321","133121","313121","211331",
            "231131","213113","213311","213131","311123","311321","331121","312113","312311","332111",
            "314111","221411","431111","111224","111422","121124","121421","141122","141221","112214",
            "112412","122114","122411","142112","142211","241211","221114","413111","241112","134111",
            "111242","121142","121241","114212","124112","124211","411212","421112","421211","212141",
            "214121","412121","111143","111341","131141","114113","114311","411113","411311","113141",
            "114131","311141","411131","211412","211214","211232","2331112" };

        private const int StartB = 104;
        private const int Stop = 106;
        private const int KlidovaZona = 10;

        public float Width { get; set; }

        public float Height { get; set; }

        /// <summary>
        /// Hodnoty symbolů kódu: start B, data, kontrolní znak ((104 + součet hodnota*pozice) mod 103), stop.
        /// </summary>
        public static int[] VratSymbolyCode128(string text)
        {
            // The array holds the start code, one symbol per character, the checksum and the stop
            // code, hence Length + 3. Empty text gives start, checksum 104 % 103 = 1, and stop.
            int[] symboly = new int[text.Length + 3];
            symboly[0] = StartB;
            int soucet = StartB;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // Any character outside 32..127 throws before anything is drawn.
                if (c < 32 || c > 127)
                    throw new ArgumentException("Znak '" + c + "' nelze zakódovat do Code 128 B.", "text");
                symboly[i + 1] = c - 32;
                // Data positions are weighted from 1. For "AB": 104 + 33*1 + 34*2 = 205, and 205 %
                // 103 = 102.
                soucet += (c - 32) * (i + 1);
            }
            // The checksum is always in 0..102, so it indexes a data pattern.
            symboly[text.Length + 1] = soucet % 103;
            // Index 106 is the only pattern with seven elements.
            symboly[text.Length + 2] = Stop;
            return symboly;
        }

        public void DrawCode128(Graphics g, string text, float x, float y)
        {
            int[] symboly = VratSymbolyCode128(text);
            // Each pattern digit is a width in modules, so "212222" counts 11 and the stop pattern
            // counts 13. The quiet zones add 20.
            int moduly = 2 * KlidovaZona;
            foreach (int s in symboly)
                foreach (char w in vzory[s])
                    moduly += w - '0';
            // With Width 200 and 100 modules in total, one module is 2 units wide.
            float modul = Width / moduly;
            // Drawing starts after the left quiet zone, and the quiet zones are left unpainted.
            float pozice = x + KlidovaZona * modul;
            foreach (int s in symboly)
            {
                string vzor = vzory[s];
                for (int i = 0; i < vzor.Length; i++)
                {
                    float sirka = (vzor[i] - '0') * modul;
                    // Sudé prvky vzoru jsou pruhy, liché mezery.
                    if (i % 2 == 0)
                        g.FillRectangle(Brushes.Black, pozice, y, sirka, Height);
                    // Spaces also advance the position, even though nothing is drawn for them.
                    pozice += sirka;
                }
            }
        }
    }
}
