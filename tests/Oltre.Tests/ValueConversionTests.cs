/*
 * Checks Module1's conversions between managed values and native representations: exception
 * messages, std::string text and bytes, base64, COleDateTime, decimal and decNumber values,
 * optionals and bools. Native inputs are built on zeroed Native blocks and read back at raw
 * offsets.
 */
using System;
using Xunit;

public unsafe class ValueConversionTests
{
    [Fact]
    public void ExceptionReportListsEveryMessageOutermostFirst()
    {
        Exception exception = new InvalidOperationException("outer", new ArgumentException("middle", new FormatException("inner")));
        // Messages are joined with '\n', outermost first, with no trailing separator.
        Assert.Equal("outer\nmiddle\ninner", Module1.getInnerExceptionsMessages(exception));
    }

    [Fact]
    public void StdStringComesBackAsTextAndBytes()
    {
        std.@string* text = Native.String("a text longer than the inline buffer");
        // Appends one NUL and then two 'z', giving 36 + 3 = 39 bytes.
        Module1.StringAppend(text, 1U, 0);
        Module1.StringAppend(text, 2U, (sbyte)'z');
        // Text conversion stops at the first NUL, so the appended bytes are dropped.
        Assert.Equal("a text longer than the inline buffer", Module1.ToManagedString(text));
        byte[] bytes = Module1.ToManagedBytes(text);
        Assert.Equal(39, bytes.Length);
        // Bytes 35 to 38 are the text's last 'r', the NUL and both 'z'.
        Assert.Equal(new byte[] { (byte)'r', 0, (byte)'z', (byte)'z' }, new ArraySegment<byte>(bytes, 35, 4));
        Assert.Equal("short", Module1.ToManagedString(Native.String("short")));
    }

    [Fact]
    public void Base64TextDecodesAndBadTextThrows()
    {
        // The "==" padding leaves one byte, 0xFF, from the last four characters.
        Assert.Equal(new byte[] { 0x4D, 0x61, 0x6E, 0xFF }, Module1.DecodeBase64(Native.String("TWFu/w==")));
        Assert.Throws<FormatException>(() => Module1.DecodeBase64(Native.String("TW*u")));
        // Letters map to 0–25 and 26–51, digits to 52–61, and '+' and '/' to 62 and 63; '=' and
        // the characters just before 'A' and 'a' give −1.
        Assert.Equal(new[] { 0, 25, 26, 51, 52, 61, 62, 63, -1, -1, -1 },
            Array.ConvertAll("AZaz09+/=@`".ToCharArray(), character => Module1.get_base64_index((byte)character)));
    }

    [Fact]
    public void DateTimeRoundTripsThroughCOleDateTime()
    {
        DateTime date = new DateTime(2024, 3, 15, 18, 30, 0);
        ATL.COleDateTime* buffer = (ATL.COleDateTime*)Native.Alloc(16);
        // After construction, the status word at offset 8 is set to 1 by hand, so ToOleDateTime
        // must reset it to 0.
        Module1.OleDateTimeConstruct(buffer, 1.0);
        *(int*)((nint)buffer + 8) = 1;
        Module1.ToOleDateTime(buffer, date);
        Assert.Equal(0, (int)Module1.OleDateTimeGetStatus(buffer));
        Assert.Equal(date, Module1.ToManagedDateTime(*buffer));
        // A default-constructed value, the zero OLE date, maps to the OLE epoch.
        Module1.OleDateTimeConstruct(buffer);
        Assert.Equal(new DateTime(1899, 12, 30), Module1.ToManagedDateTime(*buffer));
    }

    [Fact]
    public void DecimalsRoundTripAndNaNThrows()
    {
        Assert.Equal(1234.5678m, Module1.DoubleToDecimal(1234.5678));
        Assert.Equal(-0.125, Module1.DecimalToDouble(-0.125m));
        // NaN has no decimal value and throws OverflowException.
        Assert.Throws<OverflowException>(() => Module1.DoubleToDecimal(double.NaN));
    }

    [Fact]
    public void DecNumbersMultiplyAndStoreTheProduct()
    {
        std.@decimal._ContextBase* context = (std.@decimal._ContextBase*)Native.Alloc(24);
        context->context.digits = 34;
        Module1.InitContextBase(context);
        std.@decimal._DecNumber* lhs = (std.@decimal._DecNumber*)Native.Alloc(28);
        std.@decimal._DecNumber* rhs = (std.@decimal._DecNumber*)Native.Alloc(28);
        std.@decimal._DecNumber* product = (std.@decimal._DecNumber*)Native.Alloc(28);
        // lhs is 15 × 10^−1 = 1.5 and rhs is −225 × 10^−2 = −2.25, so the product is −3.375.
        lhs->number.digits = 2;
        lhs->number.exponent = -1;
        lhs->number.coefficient[0] = 15;
        rhs->number.digits = 3;
        rhs->number.exponent = -2;
        rhs->number.coefficient[0] = 225;
        rhs->number.sign = 1;
        Assert.True(Module1.MultiplyDecNumbers(product, lhs, rhs, &context->context) == product);
        std.@decimal.ds* stored = (std.@decimal.ds*)Native.Alloc(16);
        // ConvertDecNumber stores the product as a decimal in the 16-byte block.
        Module1.ConvertDecNumber(stored, product, (std.@decimal._Context128*)context);
        Assert.Equal(-3.375m, *(decimal*)stored);
    }

    [Fact]
    public void OptionalsAndNullables()
    {
        std.cld* optional = (std.cld*)Native.Alloc(8);
        Module1.ToNativeOptional(optional, 42);
        // The value sits at offset 0 and the has-value flag at byte 4.
        Assert.Equal(new[] { 42, 1 }, new[] { *(int*)optional, *((byte*)optional + 4) });
        Module1.ToNativeOptional(optional, null);
        // An empty nullable clears only the flag; the old 42 stays in place.
        Assert.Equal(new[] { 42, 0 }, new[] { *(int*)optional, *((byte*)optional + 4) });
        int seven = 7;
        Module1.OptionalIntConstruct(optional, &seven);
        Assert.Equal(new[] { 7, 1 }, new[] { *(int*)optional, *((byte*)optional + 4) });
        Module1.OptionalIntConstructNullopt(optional, default(std.nullopt_t));
        Assert.Equal(0, *((byte*)optional + 4));
        Assert.False(Module1.ToNativeBool(null));
        Assert.True(Module1.ToNativeBool(true));
    }
}
