/*
 * Static helpers used by ListNumber. They turn a counter value into a marker string according to
 * NumberTypes, and turn the OrderedList styling enums into framework font and decoration values.
 * Roman and alphabetic markers have fixed ranges and throw ArgumentException outside them. Enum
 * values that match no case fall back to the plain number, the normal weight or style, or null
 * decorations.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;

namespace OrderedList
{
    public static class Utils
    {
        /// <summary>
        /// Converts an int32 value to an roman nbr string
        /// </summary>
        public static string Int32ToRoman(int i)
        {
            // Zero and negative values have no numeral, so they are rejected together with values
            // above the upper bound.
            if (i <= 0 || i > 3999)
            {
                throw new ArgumentException("Value must be in the range 1 - 3999.");
            }

            // Values are tried from largest to smallest and include the subtractive pairs such as
            // 900 and 4, so greedy subtraction produces the standard form.
            int[] values = new int[] { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = new string[] { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            StringBuilder result = new StringBuilder();
            for (int i2 = 0; i2 < values.Length; i2++)
            {
                // For example, 1994 takes M (leaving 994), then CM (94), then XC (4), then IV (0),
                // giving MCMXCIV.
                while (i >= values[i2])
                {
                    i -= values[i2];
                    result.Append(numerals[i2]);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Converts an int32 value to an alphabetic letter string
        /// </summary>
        public static string Int32ToLetter(int i)
        {
            // There is one letter per value, so 27 and higher throw instead of wrapping to a
            // two-letter form.
            if (i <= 0 || i > 26)
            {
                throw new ArgumentException("Value must be in the range 1 - 26.");
            }

            string values = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // The index is offset by one: 1 gives A and 26 gives Z.
            return values[i - 1].ToString();
        }

        /// <summary>
        /// Applies the correct number type to the given int32 value
        /// </summary>
        public static string ApplyNumberType(int i, NumberTypes numberType)
        {
            // The bullet kinds ignore i; only Decimal and the Roman and alphabetic kinds use it.
            switch (numberType)
            {
                case NumberTypes.Disc:
                    return '\u2022'.ToString();
                case NumberTypes.BigDisc:
                    return '\u25CF'.ToString();
                case NumberTypes.Circle:
                    return '\u25E6'.ToString();
                case NumberTypes.BigCircle:
                    return '\u25CB'.ToString();
                case NumberTypes.Diamond:
                    return '\u2666'.ToString();
                case NumberTypes.Lozenge:
                    return '\u25CA'.ToString();
                case NumberTypes.Square:
                    return '\u25AA'.ToString();
                case NumberTypes.BigSquare:
                    return '\u25A0'.ToString();
                case NumberTypes.Decimal:
                    return i.ToString();
                case NumberTypes.Pointer:
                    return '\u25BA'.ToString();
                case NumberTypes.LowerRoman:
                    // Lowercased after conversion, so 4 gives "iv".
                    return Utils.Int32ToRoman(i).ToLower();
                case NumberTypes.UpperRoman:
                    return Utils.Int32ToRoman(i);
                case NumberTypes.LowerAlpha:
                    return Utils.Int32ToLetter(i).ToLower();
                case NumberTypes.UpperAlpha:
                    return Utils.Int32ToLetter(i);
            }

            // Image and None end up here. Their string is not shown, but ListNumber still adds it
            // to the ParentNumbers path.
            return i.ToString();
}

        /// <summary>
        /// Converts the TextDecorationsEnum to the TextDecorationCollection
        /// </summary>
        public static TextDecorationCollection TextDecorationsEnumToCollection(TextDecorationsEnum tde)
        {
            // Only Underline maps to a collection. None returns null, which leaves the TextBlock
            // with no decorations.
            if (tde == TextDecorationsEnum.Underline)
            {
                return TextDecorations.Underline;
            }

            return null;
        }

        /// <summary>
        /// Converts the FontWeightsEnum to the FontWeight class
        /// </summary>
        public static FontWeight FontWeightsEnumToFontWeight(FontWeightsEnum fwe)
        {
            switch (fwe)
            {
                case FontWeightsEnum.Thin:
                    return FontWeights.Thin;
                case FontWeightsEnum.ExtraLight:
                    return FontWeights.ExtraLight;
                case FontWeightsEnum.Light:
                    return FontWeights.Light;
                case FontWeightsEnum.Normal:
                    return FontWeights.Normal;
                case FontWeightsEnum.Medium:
                    return FontWeights.Medium;
                case FontWeightsEnum.SemiBold:
                    return FontWeights.SemiBold;
                case FontWeightsEnum.Bold:
                    return FontWeights.Bold;
                case FontWeightsEnum.ExtraBold:
                    return FontWeights.ExtraBold;
                case FontWeightsEnum.Black:
                    return FontWeights.Black;
                case FontWeightsEnum.ExtraBlack:
                    return FontWeights.ExtraBlack;                
            }

            // Fallback for values that match no member, such as an integer cast to the enum.
            return FontWeights.Normal;
        }

        /// <summary>
        /// Converts the FontStylesEnum to the FontStyle class
        /// </summary>
        public static FontStyle FontStylesEnumToFontStyle(FontStylesEnum fse)
        {
            switch (fse)
            {
                case FontStylesEnum.Normal:
                    return FontStyles.Normal;
                case FontStylesEnum.Italic:
                    return FontStyles.Italic;
            }

            // Like the weight conversion, any value that matches no case gets the normal style.
            return FontStyles.Normal;
        }
    }
}
