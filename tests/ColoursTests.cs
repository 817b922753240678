/*
 * Checks the packed colour helpers on exact integer examples, where the HSL and Gdiplus results
 * treat the low byte as red.
 */
using Xunit;

public unsafe class ColoursTests
{
    [Fact]
    public void ChannelArithmetic()
    {
        // A full low byte alone gives 0x4C in each of the three grey channels.
        Assert.Equal(0x4C4C4Cu, Module1.ToGrayscale(0x0000FF));
        // The last argument is a percentage: half of 0xC8 (200) is 100.
        Assert.Equal(100u, Module1.BlendColors(0x000000, 0x0000C8, 50));
        Assert.Equal(0xFFFF00u, Module1.InvertColor(0x0000FF));
    }

    [Fact]
    public void InterpolateColorMovesFallingAndRisingChannels()
    {
        // Step 1 of 4 moves a quarter of the way, so 200 falls to 150, and 0 rises to 50 in the
        // second byte.
        Assert.Equal(150u, Module1.InterpolateColor(200, 0, 1, 4));
        Assert.Equal(50u << 8, Module1.InterpolateColor(0, 200u << 8, 1, 4));
        Assert.Equal(50u, Module1.InterpolateColorLinear(0, 200, 1, 4));
        Assert.Equal(150u, Module1.InterpolateColorReversed(0, 200, 1, 4));
    }

    [Fact]
    public void HslRoundTripAndGrey()
    {
        double h = -1, s = -1, l = -1;
        Module1.RgbToHsl(0x0000FF, &h, &s, &l);
        Assert.Equal((0.0, 1.0, 0.5), (h, s, l));
        Assert.Equal(0x0000FFu, Module1.HslToRgb(h, s, l));
        h = 0.25;
        Module1.RgbToHsl(0x808080, &h, &s, &l);
        Assert.Equal(0.25, h);
        Assert.Equal(0.0, s);
        Assert.Equal(0x808080u, Module1.HslToRgb(h, s, l));
    }

    [Fact]
    public void GdiplusColorPacking()
    {
        Gdiplus.Color color;
        Module1.SetColorFromRgb(&color, 0x0000FF);
        // The low byte of the packed colour lands in the ARGB red position, with alpha 255.
        Assert.Equal(0xFFFF0000u, Module1.GetColorArgb(&color));
        Assert.Equal(0xFF010203u, Module1.MakeArgb(255, 1, 2, 3));
        Module1.SetColorArgb(&color, 1, 2, 3, 4);
        Assert.Equal(0x01020304u, Module1.GetColorArgb(&color));
        // ResetColorToBlack returns the colour it reset, so the result can be read in the same
        // expression.
        Assert.Equal(0xFF000000u, Module1.GetColorArgb(Module1.ResetColorToBlack(&color)));
    }
}
