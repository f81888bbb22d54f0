/*
 * Checks clsDataProcess on track buffers built from raw bytes. It covers how shifted and Shift_JIS
 * bytes become text, which control codes are dropped, how tracks join in order, and how the
 * function mark format marks each track.
 */
using MagEditWin10.Common;
using MagEditWin10.ControlClass;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;
using Xunit;

public class DataProcessTests
{
    private static IBuffer Track(params byte[] bytes) => CryptographicBuffer.CreateFromByteArray(bytes);

    private static IBuffer Track(string ascii) => Track(System.Text.Encoding.ASCII.GetBytes(ascii));

    [Fact]
    public void DecodesJis7ShiftedBytesAndShiftJisAndRemovesControlCodes()
    {
        // SO 0x31 0x32 SI is ｱｲ; 0x88 0x9F is 亜 in Shift_JIS; CR, LF and tab are dropped.
        var result = clsDataProcess.DataProcessing(Track(0x0E, 0x31, 0x32, 0x0F, 0x31), Track(0x88, 0x9F), Track("A\r\n\tB"), null);

        // The 0x31 after SI reads as a plain "1", so SI ends the shifted run.
        Assert.Equal("ｱｲ1亜AB", result);
    }

    [Fact]
    public void JoinsTracksInOrderAndSkipsNullTracks()
    {
        Assert.Equal("134", clsDataProcess.DataProcessing(Track("1"), null, Track("3"), Track("4")));
        // A null track adds nothing, so four nulls give an empty string.
        Assert.Equal("", clsDataProcess.DataProcessing(null, null, null, null));
    }

    [Fact]
    public void FunctionMarkFormatMarksEveryTrackAndDropsCarriageReturnsAndNul()
    {
        var result = clsDataProcess.DataProcessingWithFunctionMark(Track("A\r"), Track(""), Track("B\0"), Track("C"));

        var mark = Constants.FUNCTION_MARK;
        // The empty second track still gets its mark, which puts two marks in a row.
        Assert.Equal(mark + "A" + mark + mark + "B" + mark + "C", result);
    }
}
