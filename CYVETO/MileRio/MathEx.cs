/*
 * Number helpers that work through the text form of decimals in the current culture. One method
 * pulls a signed decimal number out of arbitrary text. Three decimal rounders (half away from
 * zero, up away from zero, down toward zero) split a value into integer part and fraction, work on
 * the fraction digits as a string and parse the result back. Each double overload converts to
 * decimal, rounds and converts back. All of them take the decimal separator from
 * GetOddelovacDesMist, so building and parsing use the same culture.
 */
using System;
using System.Windows;
using System.Collections.Generic;

namespace CYVETO.MileRio
{
    //-----------------------------
    // Pomocne matematicke funkce.
    //-----------------------------
    [Serializable]
    public sealed class MathEx
    {
        // Funkce vrati vsechna cisla ze stringu
        public static string VratVsechnyCislaZeStringu(string cisloText)
        {
            return VratVsechnyCislaZeStringu(cisloText, false, false);
        }

        /// <summary>
        /// Scans left to right and keeps digits, at most one decimal separator (the first) and a
        /// minus only if it comes before any digit or separator. jenKladna drops every minus and
        /// bezOddelDesmist every separator. Example with separator ',': "abc-12,3,4x" gives
        /// "-12,34". A null input throws from ToCharArray.
        /// </summary>
        public static string VratVsechnyCislaZeStringu(string cisloText, bool jenKladna, bool bezOddelDesmist)
        {
            char[] cislaText = cisloText.ToCharArray();

            bool jeMozneZapornaHodnota = !jenKladna;
            bool jeMozneDesetinaCast = !bezOddelDesmist;


            string vstupniCislo = "";

            foreach (char c in cislaText)
            {
                // kontrola jestli se nejedna o zaporne cislo
                if (c == '-' && jeMozneZapornaHodnota)
                {
                    // Nothing has been appended yet when this branch can run, so the text becomes
                    // just the sign.
                    vstupniCislo = "-";
                    jeMozneZapornaHodnota = false;
                }
                //kontrola oddelovace desetinnych mist
                if (c == GetOddelovacDesMist()[0] && jeMozneDesetinaCast)
                {
                    vstupniCislo += GetOddelovacDesMist();
                    jeMozneZapornaHodnota = false;
                    jeMozneDesetinaCast = false;
                }

                // zda znak je cislo  
                try
                {
                    // Digit test by conversion: only a digit parses, and anything else throws and
                    // is skipped.
                    Convert.ToInt32(c.ToString());
                    vstupniCislo += c.ToString();
                    jeMozneZapornaHodnota = false;
                }
                catch { }
            }

            // Leftovers with no digits ("-", a lone separator, or "-" followed by a separator)
            // collapse to an empty string.
            if (vstupniCislo == "-")
                vstupniCislo = "";

            if (vstupniCislo == GetOddelovacDesMist())
                vstupniCislo = "";

            if (vstupniCislo == "-" + GetOddelovacDesMist())
                vstupniCislo = "";

            // Adds the missing integer zero: "-,5" becomes "-0,5" and ",5" becomes "0,5" when the
            // separator is ','.
            if ((vstupniCislo.Length > 2) && (vstupniCislo.Substring(0, 2) == "-" + GetOddelovacDesMist()))
                vstupniCislo = "-0" + vstupniCislo.Substring(1);

            if (((vstupniCislo.Length > 1)) && (vstupniCislo[0] == GetOddelovacDesMist()[0]))
                vstupniCislo = "0" + vstupniCislo;

            return vstupniCislo;
        }

        public static string GetOddelovacDesMist()
        {
            // Formats pi in the current culture and takes the character right after the 3, which
            // is the culture's decimal separator. It is recomputed on every call, including once
            // per input character above.
            string oddelovac = Math.PI.ToString();
            return oddelovac[oddelovac.IndexOf("3") + 1].ToString();
        }

        // zaokorouhleni na x desetinnych mist
        public static double Round(double value, int position)
        {
            decimal val = Convert.ToDecimal(value);
            val = Round(val, position);
            return Convert.ToDouble(val);
        }

        public static decimal Round(decimal value, int position)
        {
            decimal returnValue = value;

            // Splits the value into its integer part (keeping the sign) and its fraction. The
            // fraction text is expected to start with "0" or "-0" plus a one-character separator,
            // which the Remove calls below strip off to leave only the fraction digits.
            decimal zaporne = decimal.Truncate(value);
            decimal odd = value - zaporne;

            string oddtext = odd.ToString();
            if (oddtext.Length == 1)
                oddtext += ",00";

            bool jeZaporne = false;

            if (oddtext.IndexOf("-") == 0)
            {
                oddtext = oddtext.Remove(0, 3);
                jeZaporne = true;
            }
            else
                oddtext = oddtext.Remove(0, 2);

            int maxPos = oddtext.Length;
            int i = maxPos - 1;
            int konverze = 0;
            bool pricti = false;

            decimal plus = 1;

            // pricti can become true only when i equals position, so the loop ends with konverze
            // holding the first dropped digit. When there are no digits to drop, it stays 0.
            // Example: fraction digits "2345" with position 2 leave konverze at 4.
            for (i = maxPos - 1; i >= position; i--)
            {
                konverze = Convert.ToInt32(oddtext.Substring(i, 1));

                if (pricti)
                    konverze++;

                if (konverze < 5 || i > position)
                {
                    pricti = false;
                }
                else
                {
                    pricti = true;
                }
            }

            while (oddtext.Length <= position)
                oddtext += "0";

            oddtext = oddtext.Substring(0, position);

            // Half-up on that digit: 5 or more adds one unit in the last kept place, anything less
            // adds nothing.
            if (konverze < 5)
                plus = 0;

            // Whole-number rounding moves away from zero: 2.5 gives 3 and -2.5 gives -3.
            if (position == 0)
            {
                if (jeZaporne)
                    returnValue = zaporne - plus;
                else
                    returnValue = zaporne + plus;
            }
            else
            {
                // Parsing the kept digits drops their leading zeros, so the loop below collects
                // them in doplnit, never counting the last digit. Example: 1.056 at position 2
                // keeps "05", adds 1 to get 6, restores one zero and gives 1.06.
                odd = Convert.ToDecimal(oddtext) + plus;

                string doplnit = "";
                bool pk = true;
                int i2 = 1;

                //nasledujici cyklus zajisti doplneni nul u vysledneho cisla, abychom si zachovali pozici desetinneho mista
                while (pk && oddtext.Length > i2)
                {
                    pk = oddtext.Substring(i2 - 1, 1) == "0";
                    i2++;
                    if (pk)
                        doplnit += "0";
                }

                // Detects a carry that added a digit, as when 99 plus 1 gives 100. With no leading
                // zeros the carry goes into the integer part, so 1.995 at position 2 becomes 2.0.
                // With leading zeros the last restored zero becomes 1, so 1.0995 at position 3
                // becomes 1.10.
                if (odd > 9 && odd.ToString().Substring(odd.ToString().Length - 1, 1) == "0" && plus == 1 && odd.ToString().Substring(0, 1) == "1" && odd.ToString().Length > oddtext.Length - doplnit.Length)
                {
                    if (doplnit == "")
                    {
                        odd = 0;
                        if (jeZaporne)
                            zaporne--;
                        else
                            zaporne++;
                    }
                    else
                    {
                        odd = 0;
                        doplnit = doplnit.Remove(doplnit.Length - 1, 1) + "1";

                    }
                }

                oddtext = zaporne + GetOddelovacDesMist() + doplnit + odd;

                returnValue = Convert.ToDecimal(oddtext);
                // When the integer part is zero the parsed text can come out positive, and the
                // minus is then put back. Example: -0.456 at position 2 returns -0.46.
                if (jeZaporne == true && returnValue > 0)
                    returnValue = Convert.ToDecimal("-" + oddtext);

            }

            return returnValue;
        }

        //roundup
        public static double RoundUp(double value, int position)
        {
            decimal val = Convert.ToDecimal(value);
            val = RoundUp(val, position);
            return Convert.ToDouble(val);
        }

        //roundup
        public static decimal RoundUp(decimal value, int position)
        {
            bool jeZaporne = false;

            if (value < 0)
                jeZaporne = true;

            decimal returnValue = value;

            // Ceiling and floor are computed through double and only compared to tell whether the
            // value has a fraction. A whole value comes back unchanged.
            decimal value1 = Convert.ToDecimal(Math.Ceiling(Convert.ToDouble(value)));
            decimal value2 = Convert.ToDecimal(Math.Floor(Convert.ToDouble(value)));

            //nastaveni defaultniho vysledku, pokud neni treba desetinna cast menit
            if (position == 0)
            {
                // Position 0 rounds away from zero, taking the floor for negatives and the ceiling
                // for positives. Setting value2 to value1 skips the fraction branch.
                if (jeZaporne)
                    returnValue = value2;
                else
                    returnValue = value1;

                value2 = value1;
            }

            if (value1 != value2)
            {
                // Works on magnitudes, so the fraction text never has a sign and the two-character
                // strip fits. The sign is reattached when the result text is built.
                value1 = Math.Abs(decimal.Truncate(value));
                value2 = Math.Abs(value) - value1;

                string odd = value2.ToString();
                if (odd.Length == 1)
                    odd += ",00";

                odd = odd.Remove(0, 2);

                while (odd.Length <= position)
                    odd += "0";

                decimal prictiKeZbytku = 1;
                // Adds nothing only when every digit from position on is 0.
                if (odd.Substring(position).Trim('0').Length == 0)
                    prictiKeZbytku = 0;

                odd = odd.Substring(0, position);

                value2 = Convert.ToDecimal(odd) + prictiKeZbytku;

                string doplnit = "";
                bool pk = true;
                int i = 1;

                //nasledujici cyklus zajisti doplneni nul u vysledneho cisla, abychom si zachovali pozici desetinneho mista
                while (pk && odd.Length > i)
                {
                    pk = odd.Substring(i - 1, 1) == "0";
                    i++;
                    if (pk)
                        doplnit += "0";
                }

                odd = value1.ToString() + GetOddelovacDesMist() + doplnit + value2.ToString();

                if (jeZaporne)
                    odd = "-" + odd;

                returnValue = Convert.ToDecimal(odd);

                // A result smaller in magnitude than the input means the kept digits overflowed.
                // For example, 1.995 at position 2 builds "1,100", and the carry branch then
                // yields 2.0. Likewise 1.0999 at position 3 builds "1,0100", which becomes 1.10.
                if (Math.Abs(returnValue) < Math.Abs(value))
                {
                    if (value2 > 9 && value2.ToString().Substring(value2.ToString().Length - 1, 1) == "0" && value2.ToString().Substring(0, 1) == "1")
                    {
                        if (doplnit == "")
                        {
                            value2 = 0;
                            value1++;
                        }
                        else
                        {
                            value2 = 0;
                            doplnit = doplnit.Remove(doplnit.Length - 1, 1) + "1";
                        }
                    }

                    odd = value1.ToString() + GetOddelovacDesMist() + doplnit + value2.ToString();
                    if (jeZaporne)
                        odd = "-" + odd;

                    returnValue = Convert.ToDecimal(odd);
                }
            }

            return returnValue;
        }

        //rounddown
        public static double RoundDown(double value, int position)
        {
            decimal val = Convert.ToDecimal(value);
            val = RoundDown(val, position);
            return Convert.ToDouble(val);
        }

        //rounddown
        public static decimal RoundDown(decimal value, int position)
        {
            // Number of leading characters to strip from the fraction text: 2 for "0" plus
            // separator, or 3 when a minus comes first.
            int posUprava = 2;

            if (value < 0)
                posUprava = 3;

            decimal returnValue = value;

            decimal value1 = Convert.ToDecimal(Math.Ceiling(Convert.ToDouble(value)));
            decimal value2 = Convert.ToDecimal(Math.Floor(Convert.ToDouble(value)));

            //nastaveni defaultniho vysledku, pokud neni treba desetinna cast menit
            if (position == 0)
            {
                if (posUprava == 3)
                    returnValue = value1;
                else
                    returnValue = value2;

                value2 = value1;
            }

            if (value1 != value2)
            {
                value1 = decimal.Truncate(value);
                value2 = value - value1;

                string odd = value2.ToString();
                if (odd.Length == 1)
                    odd += ",00";

                odd = odd.Remove(0, posUprava);

                while (odd.Length <= position)
                    odd += "0";

                // Truncation only: digits past position are dropped without being looked at.
                // Example: 3.14159 at position 3 gives 3.141.
                odd = odd.Substring(0, position);

                odd = value1.ToString() + GetOddelovacDesMist() + odd;

                returnValue = Convert.ToDecimal(odd);

                // With a zero integer part the parsed text can come out positive, so the sign is
                // restored. Example: -0.789 at position 2 returns -0.78.
                if (posUprava == 3 && returnValue > 0)
                    returnValue = Convert.ToDecimal("-" + odd);
            }

            return returnValue;
        }
    }
}
