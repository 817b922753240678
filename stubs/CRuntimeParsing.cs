// Stand-in for the C runtime's number parsing (atoi, _atoi64, strtoul, _strtoui64), _mbschr, powf, sqrtf and _time64.
using System;

internal unsafe partial class Module1
{
    private static bool IsCSpace(sbyte c)
    {
        return c == ' ' || (c >= 9 && c <= 13);
    }

    /// <summary>
    /// strtoul's rules: blanks, an optional sign, a 0x prefix for base 16 or 0, a leading 0 for
    /// octal when base is 0. A '-' negates the value modulo 2^64 (the caller narrows); too large a
    /// value gives max and ERANGE. *end gets the first unparsed character, or s when none was read.
    /// </summary>
    private static ulong ParseUnsigned(sbyte* s, sbyte** end, int radix, ulong max)
    {
        sbyte* p = s;
        while (IsCSpace(*p)) p++;
        bool negative = *p == '-';
        if (*p == '-' || *p == '+') p++;
        if ((radix == 0 || radix == 16) && *p == '0' && (p[1] == 'x' || p[1] == 'X'))
        {
            p += 2;
            radix = 16;
        }
        else if (radix == 0)
        {
            radix = *p == '0' ? 8 : 10;
        }
        ulong value = 0;
        bool overflow = false, any = false;
        for (; ; p++)
        {
            int digit = *p >= '0' && *p <= '9' ? *p - '0' : *p >= 'a' && *p <= 'z' ? *p - 'a' + 10 : *p >= 'A' && *p <= 'Z' ? *p - 'A' + 10 : 99;
            if (digit >= radix) break;
            any = true;
            if (value > (max - (ulong)digit) / (ulong)radix) overflow = true;
            else value = value * (ulong)radix + (ulong)digit;
        }
        if (end != null) *end = any ? p : s;
        if (overflow)
        {
            *_errno() = ResultOutOfRangeError;
            return max;
        }
        return negative ? (0ul - value) & max : value;
    }

    internal static uint strtoul(sbyte* s, sbyte** end, int radix)
    {
        return (uint)ParseUnsigned(s, end, radix, uint.MaxValue);
    }

    internal static ulong _strtoui64(sbyte* s, sbyte** end, int radix)
    {
        return ParseUnsigned(s, end, radix, ulong.MaxValue);
    }

    /// <summary>Blanks, an optional sign and decimal digits; 0 when no digits start the text.</summary>
    internal static long _atoi64(sbyte* s)
    {
        while (IsCSpace(*s)) s++;
        bool negative = *s == '-';
        if (*s == '-' || *s == '+') s++;
        long value = 0;
        for (; *s >= '0' && *s <= '9'; s++) value = unchecked(value * 10 + (*s - '0'));
        return negative ? unchecked(-value) : value;
    }

    internal static int atoi(sbyte* s)
    {
        return unchecked((int)_atoi64(s));
    }

    /// <summary>The first byte equal to c (the terminator itself when c is 0), or null.</summary>
    internal static byte* _mbschr(byte* s, uint c)
    {
        for (; ; s++)
        {
            if (*s == c) return s;
            if (*s == 0) return null;
        }
    }

    internal static float powf(float x, float y)
    {
        return MathF.Pow(x, y);
    }

    internal static float sqrtf(float x)
    {
        return MathF.Sqrt(x);
    }

    /// <summary>Seconds since 1970-01-01 UTC, also stored through t when it is not null.</summary>
    internal static long _time64(long* t)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (t != null) *t = now;
        return now;
    }
}
