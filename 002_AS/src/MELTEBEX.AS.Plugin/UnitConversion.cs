/*
 * Converts a millimetre length into a feet-inch-fraction string. The value is scaled to inches,
 * split into whole feet, whole inches and a fraction rounded to the chosen denominator, then
 * carried and reduced, and finally written either in padded columns or in compact form with zero
 * parts stripped.
 */
namespace MELTEBEX.AS.Plugin
{
    using TALLENEX.Shared.Utility;
    using System;

    /// <summary>
    /// Class UnitConversion.
    /// </summary>
    internal class UnitConversion
    {
        /// <summary>
        /// Defines the number of inches in a mill.
        /// </summary>
        private const double cInchPerMill = 0.03936984624107;
        /// <summary>
        /// Method to convert a metric measurement to an english
        /// </summary>
        /// <param name="tnMill">The measurement in Mills</param>
        /// <param name="tDenominator">The highest division for accuracy</param>
        /// <param name="tlPadString">If true the string will be buffered</param>
        /// <returns>System.String.</returns>
        internal static string MetricToImperialString(double tnMill, long tDenominator, bool tlPadString = false)
        {
            // Any denominator not in the list below falls back to sixteenths.
            long lnPower = (long)ImperialDenominators.Sixteenth;

            if (tDenominator == (long)ImperialDenominators.Second ||
                tDenominator == (long)ImperialDenominators.Fourth ||
                tDenominator == (long)ImperialDenominators.Eigth ||
                tDenominator == (long)ImperialDenominators.Sixteenth ||
                tDenominator == (long)ImperialDenominators.ThirtySecond ||
                tDenominator == (long)ImperialDenominators.SixtyFourth ||
                tDenominator == 128L ||
                tDenominator == 256L)
            {
                lnPower = tDenominator;
            }

            string result = string.Empty;
            // Worked example: 1000 mm is about 39.37 in, which gives 3 feet, 3.37 inches, 3 whole
            // inches and round(0.37 × 16) = 6 sixteenths.
            int feet = (int)((tnMill * cInchPerMill) / 12);
            double inches = ((tnMill * cInchPerMill) % 12);
            int inchesinch = (int)inches;
            int fraction = (int)Math.Round((inches - inchesinch) * lnPower);

            #region --[ CORRECT FOR ROUNDING ISSUE ]--
            // Rounding can reach a whole inch. For example, 11.98 in at sixteenths rounds to
            // 16/16, so the fraction becomes 0 and the inch carries into feet.
            if (fraction == lnPower)
            {
                fraction = 0;
                inchesinch += 1;

                if (inchesinch == 12)
                {
                    feet += 1;
                    inchesinch = 0;
                }
            }
            #endregion

            #region --[ CALCULATE FRACTION ]--
            // Reduces the fraction, so 6/16 becomes 3/8 and 8/16 becomes 1/2. The 1000 mm example
            // therefore prints 3'3-3/8".
            while (fraction > 1 && fraction % 2 == 0)
            {
                fraction = fraction / 2;
                lnPower = (byte)(lnPower / 2);
            }
            #endregion

            #region --[ FORMAT STRING ]--
            // The padded form keeps zero feet and zero inches and aligns the values in fixed-width
            // columns.
            if (tlPadString)
            {
                if (fraction.ToString() == "0")
                {
                    result += "  " + feet.ToString().PadRight(5) + "'  " + inchesinch.ToString().PadRight(2) + "\"";
                }
                else
                {
                    result += "  " + feet.ToString().PadRight(5) + "'  " + inchesinch.ToString().PadRight(2) + " - " + fraction.ToString().PadRight(2) + " / " + lnPower.ToString().PadRight(2) + " \"";
                }
            }
            else
            {
                if (fraction.ToString() == "0")
                {
                    result += feet.ToString() + "'" + inchesinch.ToString() + "\"";
                }
                else
                {
                    result += feet.ToString() + "'" + inchesinch.ToString() + "-" + fraction.ToString() + "/" + lnPower.ToString() + "\"";
                }

                // In the compact form only, a zero foot part is dropped, so 0'3" becomes 3". With
                // zero whole inches, 2'0-1/2" becomes 2'1/2".
                result = (feet == 0 ? (result = result.Replace("0'", "")) : result);
                result = (inchesinch == 0 ? (result = result.Replace("0-", "").Replace("0\"", "")) : result);
            }
            #endregion

            return result;
        }
    }
}
