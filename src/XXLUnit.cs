/*
 * Represents large numbers as text made of an amount, a space and one unit letter, where A holds
 * up to three digits and each following letter up to N is 1000 times the one before. NumberToXXL
 * turns a BigInteger into that text and XXLToNumber turns it back, while XXLAdd, XXLSub and
 * IsAffordable work on two such strings with floats. The three string operations take the unit as
 * the last character and compare units by character code, so one letter of difference means a
 * factor of 1000. All members are static and hold no state; XXLAdd and XXLSub format cross-unit
 * results through InUnitAbove.
 */
using System.Globalization;
using UnityEngine;

public class XXLUnit
{
    /// <summary>
    /// Adds two amounts in this notation and returns the same kind of text, in the unit of the
    /// larger operand or, after a carry, the unit above it. Each input must begin with its amount
    /// and end in its unit letter; an empty string throws at the first index.
    /// </summary>
    public static string XXLAdd(string numberA, string numberB)
    {
        string resultNumber = string.Empty;

        // Only the last character is read, so a trailing space or a two-letter unit would be taken
        // for the unit itself.
        char charA = numberA[numberA.Length - 1];
        char charB = numberB[numberB.Length - 1];

        // The unit gap in letters, negative when numberA has the smaller unit: "5.0 B" and "3.0 D"
        // give 'B' − 'D' = −2.
        int charResult = charA - charB;


        // Only the text before the first space is parsed, with a point as the decimal separator
        // whatever the device's culture.
        float xxlFloatA = float.Parse(numberA.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0], CultureInfo.InvariantCulture);
        float xxlFloatB = float.Parse(numberB.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0], CultureInfo.InvariantCulture);

        float resultFloat = 0f;
        if(charResult == 0)
        {
            resultFloat = xxlFloatA + xxlFloatB;
            // Same unit: the sum keeps it, with one decimal place, as XXLSub does; from 1000 it
            // carries to the next unit, as the branches below give it.
            if (resultFloat >= 1000f)
            {
                // 600.0 B plus 500.0 B makes 1100, counted in B, so it is shown as 1.1 C.
                resultNumber = InUnitAbove(resultFloat, (char)(charA + 1));
            }
            else
            {
                // The ###.0 pattern rounds to one decimal and prints no digit before the point
                // below 1, so 0.5 shows as .5.
                resultNumber = string.Format(CultureInfo.InvariantCulture, "{0:###.0} {1}", resultFloat, charA);
            }
        }
        else if(charResult < 0)
        {
            // numberA is in a unit at least a million times smaller, so it is left out and numberB
            // returned exactly as passed in.
            if (Mathf.Abs(charResult) >= 2)
            {
                resultNumber = numberB;

            } else
            {
                // One letter apart: numberB is scaled into numberA's unit, added, and shown back
                // in numberB's unit; 500.0 B plus 2.5 C gives 500 + 2500 = 3000, shown as 3.0 C.
                resultFloat = xxlFloatA + (1000f * xxlFloatB);
                resultNumber = InUnitAbove(resultFloat, charB);
            }
        }
        else if(charResult > 0)
        {
            // Mirror of the branch above with the operands swapped: numberA is returned as passed
            // in when numberB's unit is two or more letters smaller.
            if (Mathf.Abs(charResult) >= 2)
            {
                resultNumber = numberA;
            }
            else
            {
                // 1.5 C plus 123.0 B gives 123 + 1500 = 1623 in B, shown as 1.6 C; the tenths
                // digit is cut, not rounded.
                resultFloat = xxlFloatB + (1000f * xxlFloatA);
                resultNumber = InUnitAbove(resultFloat, charA);
            }
        }
   
        return resultNumber;
    }

    /// <summary>
    /// A sum counted in the unit below, shown in whole units of the one above and a tenths digit.
    /// </summary>
    private static string InUnitAbove(float sum, char unit)
    {
        // 1250 gives 1250 / 1000 = 1 and (1250 % 1000) / 100 = 2, so "1.2" plus the unit; a sum
        // under 1000 starts with 0.
        return string.Format("{0}.{1} {2}", (int)(sum / 1000f), (int)(sum % 1000) / 100, unit);
    }

    /// <summary>
    /// Subtracts numberB from numberA, parsing both as XXLAdd does. Apart from the fixed message
    /// below, the result carries numberA's unit and never moves down to a smaller one.
    /// </summary>
    public static string XXLSub(string numberA, string numberB)
    {
        string resultNumber = string.Empty;
        
        char charA = numberA[numberA.Length - 1];
        char charB = numberB[numberB.Length - 1];

        int charResult = charA - charB;


        float xxlFloatA = float.Parse(numberA.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0], CultureInfo.InvariantCulture);
        float xxlFloatB = float.Parse(numberB.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0], CultureInfo.InvariantCulture);

        float resultFloat = 0f;
        if (charResult == 0)
        {
            // Same unit: a plain float difference, which may fall below 1 or below 0 without a
            // change of unit; 1.0 B minus 0.5 B gives .5 B.
            resultFloat = xxlFloatA - xxlFloatB;
            resultNumber = string.Format(CultureInfo.InvariantCulture, "{0:###.0} {1}", resultFloat, charA);
        }
        else if (charResult < 0)
        {
            // Whenever numberB has the larger unit this fixed message is returned in place of an
            // amount, without comparing the amounts.
            resultNumber = "Not Affordable";
        }
        else if (charResult > 0)
        {
            if (Mathf.Abs(charResult) >= 2)
            {
                // A unit two or more letters larger makes numberB negligible, so numberA comes
                // back unchanged.
                resultNumber = numberA;
            } else
            {
                // 2.0 C minus 500.0 B: 2000 − 500 = 1500 in B, shown by InUnitAbove as 1.5 C.
                resultFloat = (1000f * xxlFloatA) - xxlFloatB;
                resultNumber = InUnitAbove(resultFloat, charA);
            }
        }

        return resultNumber;
    }

    /// <summary>
    /// Reports whether currentBalance covers cost. When the unit letters differ the letter alone
    /// decides, without looking at the amounts; with equal letters a difference of exactly zero
    /// still counts as affordable.
    /// </summary>
    public static bool IsAffordable(string currentBalance, string cost)
    { 
        char charBalance = currentBalance[currentBalance.Length - 1];
        char charCost = cost[cost.Length - 1];
        int charResult = charBalance - charCost;


        // Both amounts are parsed before the unit check, so text with no leading number throws
        // FormatException even where the units alone would decide.
        float xxlBalance = float.Parse(currentBalance.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0], CultureInfo.InvariantCulture);
        float xxlCost = float.Parse(cost.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0], CultureInfo.InvariantCulture);

        if(charResult < 0)
        {
            return false;
        }
        else if (charResult > 0)
        {
            return true;
        }
        else
        {
            if(xxlBalance - xxlCost >= 0f)
            {
                return true;
            }   
        }

        return false;
    }

    /// <summary>
    /// Picks the unit from the digit count, three counts per letter: 1–3 digits give the whole
    /// number with A, 4–6 B, 7–9 C, and so on up to 40–42 N. From B on, the leading one to three
    /// digits go before the point and just the next digit after it: 12345 has 5 digits, giving
    /// "12.3 B".
    /// </summary>
    public static string NumberToXXL(BigInteger biNumber)
    {
        string resultXXLString = string.Empty;

        // The digit count decides the unit, so a minus sign is left out of it and put back in front.
        string stringBigInteger = biNumber.ToString().TrimStart('-');
        int len = stringBigInteger.Length;

        switch(len)
        {
            case 1:
            case 2:
            case 3:
                resultXXLString = string.Format("{0} A", stringBigInteger);
                break;
            case 4:
                // Four digits: 1999 gives "1.9 B", since the dropped digits never round the tenths
                // up.
                resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 5:
                resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 6:
                resultXXLString = string.Format("{0}.{1} B", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 7:
                resultXXLString = string.Format("{0}.{1} C", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 8:
                resultXXLString = string.Format("{0}.{1} C", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 9:
                resultXXLString = string.Format("{0}.{1} C", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 10:
                resultXXLString = string.Format("{0}.{1} D", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 11:
                resultXXLString = string.Format("{0}.{1} D", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 12:
                resultXXLString = string.Format("{0}.{1} D", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 13:
                resultXXLString = string.Format("{0}.{1} E", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 14:
                resultXXLString = string.Format("{0}.{1} E", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 15:
                resultXXLString = string.Format("{0}.{1} E", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 16:
                resultXXLString = string.Format("{0}.{1} F", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 17:
                resultXXLString = string.Format("{0}.{1} F", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 18:
                resultXXLString = string.Format("{0}.{1} F", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 19:
                resultXXLString = string.Format("{0}.{1} G", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 20:
                resultXXLString = string.Format("{0}.{1} G", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 21:
                resultXXLString = string.Format("{0}.{1} G", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 22:
                resultXXLString = string.Format("{0}.{1} H", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 23:
                resultXXLString = string.Format("{0}.{1} H", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 24:
                resultXXLString = string.Format("{0}.{1} H", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 25:
                resultXXLString = string.Format("{0}.{1} I", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 26:
                resultXXLString = string.Format("{0}.{1} I", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 27:
                resultXXLString = string.Format("{0}.{1} I", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 28:
                resultXXLString = string.Format("{0}.{1} J", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 29:
                resultXXLString = string.Format("{0}.{1} J", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 30:
                resultXXLString = string.Format("{0}.{1} J", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 31:
                resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 32:
                resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 33:
                resultXXLString = string.Format("{0}.{1} K", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 34:
                resultXXLString = string.Format("{0}.{1} L", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 35:
                resultXXLString = string.Format("{0}.{1} L", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 36:
                resultXXLString = string.Format("{0}.{1} L", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 37:
                resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 38:
                resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 39:
                resultXXLString = string.Format("{0}.{1} M", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
            case 40:
                resultXXLString = string.Format("{0}.{1} N", stringBigInteger.Substring(0, 1), stringBigInteger.Substring(1, 1));
                break;
            case 41:
                resultXXLString = string.Format("{0}.{1} N", stringBigInteger.Substring(0, 2), stringBigInteger.Substring(2, 1));
                break;
            case 42:
                resultXXLString = string.Format("{0}.{1} N", stringBigInteger.Substring(0, 3), stringBigInteger.Substring(3, 1));
                break;
        }
        // The sign comes from the untrimmed text; a count above 42 matches no case, leaving an
        // empty string or a lone minus sign.
        return biNumber.ToString().StartsWith('-') ? "-" + resultXXLString : resultXXLString;
    }

    /// <summary>
    /// Turns the lettered text back into a BigInteger: the last character picks the unit, the text
    /// before the first space is parsed as a float, and the digits are assembled as a string for
    /// one base-10 BigInteger parse.
    /// </summary>
    public static BigInteger XXLToNumber(string xxl)
    {
        char unit = xxl[xxl.Length - 1];

        // Split keeps empty entries here, so a leading space makes the first piece empty and
        // float.Parse throw.
        string numberFloat = xxl.Split(new char[] { ' '})[0];
        float doubleTemp = 0.0f;
        string result = string.Empty;
        switch (unit)
        {
            case 'A':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture);
                // An all-# pattern prints the value rounded to a whole number with no decimal
                // point, so the decimals of an A amount are lost: "12.6 A" gives 13.
                result = string.Format("{0:##############################################}", doubleTemp);
                break;
            case 'B':
                // From B on, multiplying by 1000 moves up to three decimals into whole digits
                // before the same pattern rounds off the rest; "1.5 B" gives 1500.
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                result = string.Format("{0:##############################################}", doubleTemp);
                break;
            case 'C':
                doubleTemp = float.Parse(numberFloat, CultureInfo.InvariantCulture) * 1000f;
                // Each letter past B adds three zeros to the text: "12.3 C" gives 12300 then
                // "000", so 12300000, the eight digits NumberToXXL shows as 12.3 C.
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
                result = string.Format("{0:##############################################}", doubleTemp) + "000000000000000000000000000000000000";
                break;

        }

        // A last character outside A to N matches no case, so result is still empty when it
        // reaches this parse.
        BigInteger res = new BigInteger(result, 10);
        return res;

    }
}
