using MagEditWin10.Common;
using MagEditWin10.Config;
using MagEditWin10.ControlClass;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Xunit;

/// <summary>
/// Runs the built program with mono in a folder of its own, with the reader and key log of the
/// stand-ins there, as the README starts it.
/// </summary>
public sealed class RunningProgram : IDisposable
{
    private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    private readonly Process process;

    public RunningProgram(SettingsXml settings)
    {
        Write(settings);
        File.WriteAllText(Reader, "");
        var start = new ProcessStartInfo("mono", "\"" + typeof(clsDataProcess).Assembly.Location + "\"")
        {
            WorkingDirectory = dir,
            UseShellExecute = false,
        };
        start.EnvironmentVariables["MSR_DEVICE_FILE"] = Reader + Path.PathSeparator + SecondReader;
        start.EnvironmentVariables["KEY_INPUT_LOG"] = KeyLog;
        process = Process.Start(start);
        WaitUntilReaderEnabled();
    }

    public string Reader => Path.Combine(dir, "reader");

    public string SecondReader => Path.Combine(dir, "reader2");

    private string KeyLog => Path.Combine(dir, "keys.log");

    public void Write(SettingsXml settings)
    {
        using (var writer = new StreamWriter(Path.Combine(dir, "settings.xml")))
        {
            new XmlSerializer(typeof(SettingsXml)).Serialize(writer, settings);
        }
    }

    private string[] Keys() => File.ReadAllLines(KeyLog);

    /// <summary>
    /// A swipe before the reader is enabled is lost, so swipe until one is typed, then start a
    /// clean log.
    /// </summary>
    public void WaitUntilReaderEnabled()
    {
        File.WriteAllText(KeyLog, "");
        for (int i = 0; i < 30 && Keys().Length == 0; i++)
        {
            File.AppendAllText(Reader, "vendor\tx\n");
            for (int j = 0; j < 20 && Keys().Length == 0; j++) { Thread.Sleep(100); }
        }
        Thread.Sleep(500);
        File.WriteAllText(KeyLog, "");
    }

    /// <summary>
    /// Appends swipes to the reader and gives what reached the key log.
    /// </summary>
    public string[] Swipe(string lines, int expectedCount)
    {
        File.WriteAllText(KeyLog, "");
        File.AppendAllText(Reader, lines, Encoding.ASCII);
        for (int i = 0; i < 100 && Keys().Length < expectedCount; i++) { Thread.Sleep(100); }
        Thread.Sleep(300);
        return Keys();
    }

    public void Dispose()
    {
        if (!process.HasExited) { process.Kill(); }
        process.WaitForExit();
        Directory.Delete(dir, true);
    }
}

public class SwipeTests
{
    private const string Ime = "message 0283 6 0";

    private static IEnumerable<string> Typed(string text) =>
        text.SelectMany(c => new[] { $"unicode {(int)c:X4} down", $"unicode {(int)c:X4} up" });

    private static IEnumerable<string> Key(VKCode vk, string extended = "") => new[] { $"vk {(int)vk:X2} down{extended}", $"vk {(int)vk:X2} up{extended}" };

    private static string[] Expect(params IEnumerable<string>[] parts) => parts.SelectMany(p => p).ToArray();

    [Fact]
    public void SwipeTypesTheCardTextThenTheSuffixKey()
    {
        using (var program = new RunningProgram(new SettingsXml()))
        {
            Assert.Equal(Expect(new[] { Ime }, Typed("%B1234"), Key(VKCode.VK_RETURN)), program.Swipe("vendor\t%B1234\n", 15));
        }
    }

    [Fact]
    public void SwipeBranches()
    {
        var settings = new SettingsXml { DisableIme = "False" };
        using (var program = new RunningProgram(settings))
        {
            // Every kind of report is typed; an error types its partial data.
            Assert.Equal(Expect(Typed("b"), Key(VKCode.VK_RETURN), Typed("a"), Key(VKCode.VK_RETURN), Typed("e"), Key(VKCode.VK_RETURN)),
                program.Swipe("bank\tb\naamva\t\ta\nerror\t\t\te\n", 18));

            // Characters 3 to 6 of the card data.
            settings.StartPostion = "3";
            settings.PartSend = "True";
            settings.SendLength = "4";
            program.Write(settings);
            Assert.Equal(Expect(Typed("1234"), Key(VKCode.VK_RETURN)), program.Swipe("vendor\t%B123456\n", 10));

            // A start past the end sends nothing, not even the suffix.
            settings.StartPostion = "9";
            program.Write(settings);
            Assert.Empty(program.Swipe("vendor\t%B123456\n", 1));

            // Prefix and suffix slots in order, with the extended flag where the key has it.
            settings = new SettingsXml { DisableIme = "False", Prefix2 = "2", Suffix1 = "0", Suffix3 = "6" };
            program.Write(settings);
            Assert.Equal(Expect(Key(VKCode.VK_TAB), Typed("x"), Key(VKCode.VK_LEFT, " extended")), program.Swipe("vendor\tx\n", 6));

            // Paste mode sends Ctrl+V instead of the characters; disableime sends the IME-off message first.
            settings = new SettingsXml { CopyPaste = "True", DisableIme = "True" };
            program.Write(settings);
            Assert.Equal(Expect(new[] { Ime }, new[] { "vk A2 down", "vk 56 down", "vk 56 up", "vk A2 up" }, Key(VKCode.VK_RETURN)),
                program.Swipe("vendor\tx\n", 7));

            // A reader that goes away and comes back is opened afresh and types once.
            File.Delete(program.Reader);
            Thread.Sleep(1000);
            program.Write(new SettingsXml { DisableIme = "False" });
            program.WaitUntilReaderEnabled();
            Assert.Equal(Expect(Typed("y"), Key(VKCode.VK_RETURN)), program.Swipe("vendor\ty\n", 4));

            // A second reader plugged in while one is held leaves the held one typing once.
            File.WriteAllText(program.SecondReader, "");
            Thread.Sleep(1000);
            Assert.Equal(Expect(Typed("z"), Key(VKCode.VK_RETURN)), program.Swipe("vendor\tz\n", 4));
        }
    }
}
