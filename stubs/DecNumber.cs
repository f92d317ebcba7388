// Stand-in for the decNumber library and the std::decimal wrapper over it: a decimal number of
// this stand-in's own layout (digits, exponent, sign, a binary coefficient of up to 128 bits in
// 4-byte slots), a context, multiplication rounded half-even, and the store into a 16-byte
// decimal128 slot, which here keeps the value as System.Decimal keeps it.
using System;
using System.Numerics;

internal unsafe struct decNumber
{
    internal int digits;
    internal int exponent;
    internal int sign;
    internal fixed uint coefficient[4];
}

/// <summary>
/// digits 0, emax 4, emin 8, round 12, traps 16, status 20.
/// </summary>
internal struct decContext
{
    internal int digits;
    internal int emax;
    internal int emin;
    internal int round;
    internal uint traps;
    internal uint status;
}

namespace std.@decimal
{
    internal struct _DecNumber
    {
        internal decNumber number;
    }

    internal struct _ContextBase
    {
        internal decContext context;
    }

    internal struct _Context128
    {
        internal decContext context;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct ds { }
}

internal partial class Module1
{
    /// <summary>
    /// Status bits the stand-in's operations raise in a context.
    /// </summary>
    internal const uint decStatusInexact = 1;
    internal const uint decStatusRounded = 2;

    /// <summary>
    /// The default traps: the stand-in traps on no condition.
    /// </summary>
    internal const uint DefaultTraps = 0;

    private static unsafe BigInteger DecCoefficient(decNumber* number)
    {
        byte[] bytes = new byte[17];
        for (int index = 0; index < 4; index++)
        {
            BitConverter.GetBytes(number->coefficient[index]).CopyTo(bytes, index * 4);
        }
        return new BigInteger(bytes);
    }

    private static int DecDigitCount(BigInteger coefficient)
    {
        return coefficient.IsZero ? 1 : BigInteger.Abs(coefficient).ToString().Length;
    }

    /// <summary>
    /// Divides by 10^drop, rounding half to even; inexact tells whether a nonzero remainder was
    /// dropped.
    /// </summary>
    private static BigInteger DecRoundHalfEven(BigInteger coefficient, int drop, out bool inexact)
    {
        BigInteger divisor = BigInteger.Pow(10, drop);
        BigInteger quotient = BigInteger.DivRem(coefficient, divisor, out BigInteger remainder);
        inexact = !remainder.IsZero;
        int half = (remainder * 2).CompareTo(divisor);
        if (half > 0 || (half == 0 && !quotient.IsEven))
        {
            quotient += 1;
        }
        return quotient;
    }

    internal static unsafe decNumber* decNumberMultiply(decNumber* res, decNumber* lhs, decNumber* rhs, decContext* set)
    {
        BigInteger coefficient = DecCoefficient(lhs) * DecCoefficient(rhs);
        int exponent = lhs->exponent + rhs->exponent;
        int sign = lhs->sign ^ rhs->sign;
        int drop = DecDigitCount(coefficient) - set->digits;
        if (drop > 0)
        {
            coefficient = DecRoundHalfEven(coefficient, drop, out bool inexact);
            exponent += drop;
            if (DecDigitCount(coefficient) > set->digits)
            {
                coefficient /= 10;
                exponent++;
            }
            set->status |= decStatusRounded | (inexact ? decStatusInexact : 0);
        }
        byte[] bytes = new byte[16];
        byte[] value = coefficient.ToByteArray();
        Array.Copy(value, bytes, Math.Min(16, value.Length));
        for (int index = 0; index < 4; index++)
        {
            res->coefficient[index] = BitConverter.ToUInt32(bytes, index * 4);
        }
        res->digits = DecDigitCount(coefficient);
        res->exponent = exponent;
        res->sign = sign;
        return res;
    }

    internal static unsafe void DecNumberConstruct(std.@decimal._DecNumber* self)
    {
        *self = default(std.@decimal._DecNumber);
        self->number.digits = 1;
    }

    /// <summary>
    /// Stores the number into the decimal128 slot as a System.Decimal, rounded half to even to the
    /// 28 decimal places and 96 coefficient bits that it holds; a larger value throws
    /// OverflowException.
    /// </summary>
    internal static unsafe void DecNumberStore(std.@decimal._DecNumber* _Src, std.@decimal.ds* _Tgt, std.@decimal._Context128* _Ctxt)
    {
        BigInteger coefficient = DecCoefficient(&_Src->number);
        int scale = -_Src->number.exponent;
        if (scale < 0)
        {
            coefficient *= BigInteger.Pow(10, -scale);
            scale = 0;
        }
        BigInteger limit = BigInteger.One << 96;
        int drop = Math.Max(0, scale - 28);
        while (coefficient / BigInteger.Pow(10, drop) >= limit)
        {
            drop++;
        }
        if (drop > scale)
        {
            throw new OverflowException("value too large for a decimal");
        }
        coefficient = DecRoundHalfEven(coefficient, drop, out bool inexact);
        scale -= drop;
        if (coefficient >= limit)
        {
            coefficient /= 10;
            scale--;
        }
        byte[] bytes = new byte[12];
        byte[] value = coefficient.ToByteArray();
        Array.Copy(value, bytes, Math.Min(12, value.Length));
        *(decimal*)_Tgt = new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), _Src->number.sign != 0, (byte)scale);
    }
}
