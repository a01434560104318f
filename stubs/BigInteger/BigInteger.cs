// Stand-in for the stand-alone BigInteger class the number formats use (a global type with a
// (value, radix) constructor); it hands the arithmetic on to System.Numerics.
using System;
using System.Globalization;

public class BigInteger
{
    private readonly System.Numerics.BigInteger value;

    public BigInteger(string value, int radix)
    {
        if (radix != 10)
            throw new ArgumentException("only radix 10 is supported", nameof(radix));
        this.value = System.Numerics.BigInteger.Parse(value, CultureInfo.InvariantCulture);
    }

    public override string ToString()
    {
        return value.ToString(CultureInfo.InvariantCulture);
    }
}
