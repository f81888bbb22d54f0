/*
 * Checks the start position and send length cutters at and past the end of the string. It also
 * checks the key events that clsKeyControl gives for text, for single keys and for the paste
 * shortcut, read back line by line from the file named by KEY_INPUT_LOG.
 */
using MagEditWin10.Common;
using MagEditWin10.ControlClass;
using System;
using System.IO;
using Xunit;

public class KeyTests
{
    [Fact]
    public void StartPositionAndSendLengthAtAndPastTheEnd()
    {
        Assert.Equal("ABCDEF", Utilities.CheckStartPosition("ABCDEF", 1));
        Assert.Equal("F", Utilities.CheckStartPosition("ABCDEF", 6));
        Assert.Equal("", Utilities.CheckStartPosition("ABCDEF", 7));

        Assert.Equal("AB", Utilities.CheckSendLength("ABC", 2));
        Assert.Equal("ABC", Utilities.CheckSendLength("ABC", 3));
        Assert.Equal("ABC", Utilities.CheckSendLength("ABC", 4));
    }

    [Fact]
    public void KeySendGivesDownUpPairsExtendedFlagsAndCtrlVInOrder()
    {
        var log = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("KEY_INPUT_LOG", log);
        try
        {
            // Each character becomes a down event and an up event carrying its UTF-16 code in hex.
            clsKeyControl.KeySend("Aｱ");
            clsKeyControl.KeySend(VKCode.VK_RETURN, false);
            // The extended flag passed as true shows up on both the down and the up event.
            clsKeyControl.KeySend(VKCode.VK_LEFT, true);
            // With no argument, the expected sequence is Ctrl down, V down, V up, Ctrl up, which
            // is a paste.
            clsKeyControl.KeySend();

            Assert.Equal(new[]
            {
                "unicode 0041 down", "unicode 0041 up", "unicode FF71 down", "unicode FF71 up",
                "vk 0D down", "vk 0D up",
                "vk 25 down extended", "vk 25 up extended",
                "vk A2 down", "vk 56 down", "vk 56 up", "vk A2 up",
            }, File.ReadAllLines(log));
        }
        finally
        {
            Environment.SetEnvironmentVariable("KEY_INPUT_LOG", null);
            File.Delete(log);
        }
    }
}
