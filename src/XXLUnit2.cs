/*
 * Formats a BigInteger as short display text in the device's language and parses lettered text
 * back into a BigInteger. NumberToXXL reads Application.systemLanguage on every call: Korean gets
 * groups of four digits with Korean suffixes, every other language groups of three marked K, M, B,
 * T, Qd, Qt, Sx, Sp, X and XX. XXLToNumber reads a different notation, the single letters A to N
 * where each is 1000 times the one before, by the same steps as XXLUnit.XXLToNumber. Both methods
 * are static and share no state.
 */
using System.Globalization;
using UnityEngine;

public class XXLUnit2
{

    /// <summary>
    /// Numbers of up to three digits come back bare, without a unit, in both branches; past the
    /// last case of a branch the result is empty.
    /// </summary>
    public static string NumberToXXL(BigInteger biNumber)
    {
        string resultXXLString = string.Empty;

        // A minus sign is left out of the digit count and put back in front.
        string stringBigInteger = biNumber.ToString().TrimStart('-');
        // len counts digits only; zero has one digit and prints as "0".
        int len = stringBigInteger.Length;

        // The check runs on every call, so the same number can print differently on devices with
        // different language settings.
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            // Korean text steps every four digits instead of three: each suffix spans four digit
            // counts, the first three showing one decimal and the fourth four whole digits with a
            // comma, up to 32 digits in all.
            switch (len)
            {
                case 1:
                case 2:
                case 3:
                    resultXXLString = string.Format("{0}", stringBigInteger);
                    break;
                case 4:
                    // Four digits print in full with a thousands comma and no suffix: 1234 gives
                    // "1,234".
                    resultXXLString = string.Format("{0},{1}", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 5:
                    // Five digits take the first suffix: 12345 is split into "1" and "2" and gives
                    // "1.2 만", the dropped digits never rounding up.
                    resultXXLString = string.Format("{0}.{1} 만", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 6:
                    // Six digits put two digits before the point: 123456 gives "12.3 만".
                    resultXXLString = string.Format("{0}.{1} 만", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 7:
                    resultXXLString = string.Format("{0}.{1} 만", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 8:
                    // The fourth count of a suffix shows four whole digits, so the comma is a
                    // thousands mark, not a decimal one: 12345678 gives "1,234 만".
                    resultXXLString = string.Format("{0},{1} 만", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 9:
                    // Nine digits start the next suffix, four counts on: 123456789 gives "1.2 억".
                    resultXXLString = string.Format("{0}.{1} 억", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 10:
                    resultXXLString = string.Format("{0}.{1} 억", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 11:
                    resultXXLString = string.Format("{0}.{1} 억", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 12:
                    // 123456789012 has twelve digits and gives "1,234 억", the same comma form as
                    // the eight-digit case.
                    resultXXLString = string.Format("{0},{1} 억", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 13:
                    resultXXLString = string.Format("{0}.{1} 조", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 14:
                    resultXXLString = string.Format("{0}.{1} 조", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 15:
                    resultXXLString = string.Format("{0}.{1} 조", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 16:
                    resultXXLString = string.Format("{0},{1} 조", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 17:
                    resultXXLString = string.Format("{0}.{1} 경", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 18:
                    resultXXLString = string.Format("{0}.{1} 경", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 19:
                    resultXXLString = string.Format("{0}.{1} 경", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 20:
                    resultXXLString = string.Format("{0},{1} 경", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 21:
                    resultXXLString = string.Format("{0}.{1} 해", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 22:
                    resultXXLString = string.Format("{0}.{1} 해", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 23:
                    resultXXLString = string.Format("{0}.{1} 해", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 24:
                    resultXXLString = string.Format("{0},{1} 해", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 25:
                    resultXXLString = string.Format("{0}.{1} 자", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 26:
                    resultXXLString = string.Format("{0}.{1} 자", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 27:
                    resultXXLString = string.Format("{0}.{1} 자", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 28:
                    resultXXLString = string.Format("{0},{1} 자", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 29:
                    resultXXLString = string.Format("{0}.{1} 양", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 30:
                    resultXXLString = string.Format("{0}.{1} 양", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 31:
                    resultXXLString = string.Format("{0}.{1} 양", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                // 32 digits is the last Korean case; 33 or more fall through with nothing set.
                case 32:
                    resultXXLString = string.Format("{0},{1} 양", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break; 
            }
        } else
        {
            // Other languages use three digit counts per suffix: 4–6 K, 7–9 M, 10–12 B, 13–15 T,
            // then Qd, Qt, Sx, Sp and X, with XX covering only 31 and 32.
            switch (len)
            {
                case 1:
                case 2:
                case 3:
                    resultXXLString = string.Format("{0}", stringBigInteger);
                    break;
                case 4:
                    resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 5:
                    resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 6:
                    resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 7:
                    // Within a suffix the leading one to three digits go before the point and one
                    // truncated digit after: 1234567 has 7 digits and gives "1.2 M".
                    resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 8:
                    resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 9:
                    resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 10:
                    resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 11:
                    resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 12:
                    resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 13:
                    resultXXLString = string.Format("{0}.{1} T", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 14:
                    resultXXLString = string.Format("{0}.{1} T", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 15:
                    resultXXLString = string.Format("{0}.{1} T", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 16:
                    // Sixteen digits start the first two-letter suffix: 1234567890123456 gives
                    // "1.2 Qd".
                    resultXXLString = string.Format("{0}.{1} Qd", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 17:
                    resultXXLString = string.Format("{0}.{1} Qd", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 18:
                    resultXXLString = string.Format("{0}.{1} Qd", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 19:
                    resultXXLString = string.Format("{0}.{1} Qt", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 20:
                    resultXXLString = string.Format("{0}.{1} Qt", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 21:
                    resultXXLString = string.Format("{0}.{1} Qt", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 22:
                    resultXXLString = string.Format("{0}.{1} Sx", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 23:
                    resultXXLString = string.Format("{0}.{1} Sx", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 24:
                    resultXXLString = string.Format("{0}.{1} Sx", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 25:
                    resultXXLString = string.Format("{0}.{1} Sp", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 26:
                    resultXXLString = string.Format("{0}.{1} Sp", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 27:
                    resultXXLString = string.Format("{0}.{1} Sp", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 28:
                    resultXXLString = string.Format("{0}.{1} X", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 29:
                    resultXXLString = string.Format("{0}.{1} X", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 30:
                    resultXXLString = string.Format("{0}.{1} X", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                // XX takes over at 31 digits and only its one- and two-digit forms exist, for
                // counts 31 and 32.
                case 31:
                    resultXXLString = string.Format("{0}.{1} XX", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 32:
                    resultXXLString = string.Format("{0}.{1} XX", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
            }
        }
        
        // The sign is checked on the untrimmed text; a number past 32 digits, in either branch,
        // leaves only an empty string or a lone minus sign.
        return biNumber.ToString().StartsWith('-') ? "-" + resultXXLString : resultXXLString;
    }



    /// <summary>
    /// Only the last character is read as the unit and only the letters A to N have a case; the
    /// amount before the first space is parsed as a float and the digits are built as text for one
    /// base-10 BigInteger parse.
    /// </summary>
    public static BigInteger XXLToNumber(string xxl)
    {
        char unit = xxl[xxl.Length - 1];

        // Empty entries are kept, so text starting with a space gives an empty amount and
        // float.Parse throws.
        string numberFloat = xxl.Split(new char[] { ' ' })[0];
        float doubleTemp = 0.0f;
        string result = string.Empty;
        switch (unit)
        {
            // 'A' is the only case without the ×1000 step, so its amount is taken as is.
            case 'A':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture);
                // The all-# pattern rounds to a whole number, so an A amount loses its decimals:
                // "7.6 A" gives 8.
                result = string.Format("{0:##############################################}", doubleTemp);
                break;
            case 'B':
                // B and above first multiply by 1000, moving up to three decimals into whole
                // digits: "2.5 B" gives 2500.
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp);
                break;
            case 'C':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                // Every letter after B appends three more zeros, so "4.2 D" gives 4200 then six
                // zeros, which is 4,200,000,000.
                result = string.Format("{0:##############################################}", doubleTemp) + "000";
                break;
            case 'D':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000";
                break;
            case 'E':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000";
                break;
            case 'F':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000";
                break;
            case 'G':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000";
                break;
            case 'H':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000";
                break;
            case 'I':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000000";
                break;
            case 'J':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                // J appends 24 zeros after the scaled amount, so the value is the amount times
                // 10^27.
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000000000";
                break;
            case 'K':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000000000000";
                break;
            case 'L':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000000000000000";
                break;
            case 'M':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000000000000000000";
                break;
            case 'N':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                // N appends 36 zeros, the largest scale here, making the value the amount times
                // 10^39.
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000000000000000000000";
                break;

        }

        // A last character with no case leaves result empty at this point.
        BigInteger res = new BigInteger(result, 10);
        return res;

    }
}
