/*
 * Declares a serializable class whose only member is a nested enum that gives each named colour a
 * fixed integer, with Default set apart from the rest at 1000.
 */
namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// Definice barev
    /// </summary>
    [System.Serializable]
    public class CYVETOColor
    {
        /// <summary>
        /// Barvy Office 2007
        /// </summary>
        public enum ColorPallete
        {
            /// <summary>
            /// Předpolí výplně
            /// </summary>
            Default = 1000,
            /// <summary>
            /// The numbers on the named colours run from 1 to 16 and from 33 to 56, and 17 to 32
            /// are unused. Any code that stores or compares these values works with the integers,
            /// so changing a number changes what already-saved data means.
            /// </summary>
            Black = 1,
            White = 2,
            Red = 3,
            BrightGreen = 4,
            Blue = 5,
            Yellow = 6,
            Pink = 7,
            Turqoise = 8,
            DarkRed = 9,
            Green = 10,
            DarkBlue = 11,
            DarkYellow = 12,
            Violet = 13,
            Teal = 14,
            Gray_25 = 15,
            Gray_50 = 16,
            /// <summary>
            /// From here on, members are not declared in numeric order. Their position in the list
            /// says nothing about their value, so look them up by name and never by index.
            /// </summary>
            Brown = 53,
            OliveGreen = 52,
            DarkGreen = 51,
            DarkTeal = 49,
            Indigo = 55,
            Gray_80 = 56,
            Orange = 46,
            BlueGray = 47,
            LightOrange = 45,
            Lime = 43,
            SeaGreen = 50,
            Aqua = 42,
            LightBlue = 41,
            Gray_40 = 48,
            Gold = 44,
            SkyBlue = 33,
            Plum = 54,
            Rose = 38,
            Tan = 40,
            LightYellow = 36,
            LightGreen = 35,
            LightTurqoise = 34,
            PaleBlue = 37,
            Lavendar = 39,
        }
    }
}
