/*
 * Formats a long as short display text in the device's language, by the same rules as XXLUnit2's
 * NumberToXXL: on Korean devices four digit counts per suffix with a comma form for the fourth,
 * elsewhere three counts per suffix from K to Qt. Application.systemLanguage is read on every
 * call, the digits are counted without the sign, and the sign is put back from the number's own
 * value.
 */
using UnityEngine;

public class XXLUnit3
{

    /// <summary>
    /// Zero has one digit and prints as "0" in both branches; numbers up to 999 print bare, with no
    /// unit.
    /// </summary>
    public static string NumberToXXL(long biNumber)
    {
        string resultXXLString = string.Empty;

        // A long has at most 19 digits; a minus sign is left out of the count and put back in front.
        string stringBigInteger = biNumber.ToString().TrimStart('-');
        int len = stringBigInteger.Length;

        // Korean takes this branch; every other SystemLanguage value goes to the else branch.
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            switch (len)
            {
                case 1:
                case 2:
                case 3:
                    resultXXLString = string.Format("{0}", stringBigInteger);
                    break;
                // Four digits print whole with a thousands comma: 1234 gives "1,234", no suffix.
                case 4:
                    resultXXLString = string.Format("{0},{1}", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                // Five to eight digits use the first suffix; 54321 gives "5.4 만", the third digit
                // dropped, not rounded.
                case 5:
                    resultXXLString = string.Format("{0}.{1} 만", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 6:
                    resultXXLString = string.Format("{0}.{1} 만", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 7:
                    resultXXLString = string.Format("{0}.{1} 만", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                // Eight digits keep four whole digits, so the comma here is a thousands mark:
                // 98765432 gives "9,876 만".
                case 8:
                    resultXXLString = string.Format("{0},{1} 만", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 9:
                    resultXXLString = string.Format("{0}.{1} 억", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 10:
                    resultXXLString = string.Format("{0}.{1} 억", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 11:
                    resultXXLString = string.Format("{0}.{1} 억", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 12:
                    resultXXLString = string.Format("{0},{1} 억", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
                case 13:
                    // Thirteen digits start the fourth Korean suffix: 1234567890123 gives "1.2 조".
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
                // For long.MaxValue, 9223372036854775807, this case gives "922.3 경".
                case 19:
                    resultXXLString = string.Format("{0}.{1} 경", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 20:
                    resultXXLString = string.Format("{0},{1} 경", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 3));
                    break;
            }
        }
        else
        {
            // Other languages step every three digits: 4–6 K, 7–9 M, 10–12 B, 13–15 T, 16–18 Qd,
            // 19–20 Qt.
            switch (len)
            {
                case 1:
                case 2:
                case 3:
                    resultXXLString = string.Format("{0}", stringBigInteger);
                    break;
                case 4:
                    // One digit before the point and one truncated after it: 1999 gives "1.9 K".
                    resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 5:
                    resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 6:
                    resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 7:
                    // 7654321 has seven digits and gives "7.6 M".
                    resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 8:
                    resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 9:
                    resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 10:
                    // Ten digits start B: 1234567890 gives "1.2 B".
                    resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 11:
                    resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 12:
                    resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 13:
                    // 1234567890123 has 13 digits and gives "1.2 T", the same number the Korean
                    // branch shows as "1.2 조".
                    resultXXLString = string.Format("{0}.{1} T", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 14:
                    resultXXLString = string.Format("{0}.{1} T", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 15:
                    resultXXLString = string.Format("{0}.{1} T", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                case 16:
                    resultXXLString = string.Format("{0}.{1} Qd", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 17:
                    resultXXLString = string.Format("{0}.{1} Qd", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
                case 18:
                    resultXXLString = string.Format("{0}.{1} Qd", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                    break;
                // long.MaxValue has 19 digits and gives "9.2 Qt" here.
                case 19:
                    resultXXLString = string.Format("{0}.{1} Qt", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                    break;
                case 20:
                    resultXXLString = string.Format("{0}.{1} Qt", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                    break;
            }
        }
        // The sign comes from the value, not the text: -12345 trims to "12345", formats as "12.3
        // K" on a non-Korean device and returns "-12.3 K".
        return biNumber < 0 ? "-" + resultXXLString : resultXXLString;
    }
}
