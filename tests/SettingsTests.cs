/*
 * Checks that settings written by SettingsSerializer load back as typed values, and that a
 * malformed value fails the whole load while a missing element keeps its default. It also checks
 * that the settings screen saves what it loaded and what its default button sets. Each test runs
 * in a fresh temporary directory that the constructor makes current and Dispose removes.
 */
using MagEditWin10;
using MagEditWin10.Config;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The settings file is found in the current directory, which these tests change for the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsTests : IDisposable
{
    private readonly string oldDirectory = Environment.CurrentDirectory;

    public SettingsTests()
    {
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    }

    public void Dispose()
    {
        var dir = Environment.CurrentDirectory;
        // The directory is left before it is deleted, since Windows cannot remove a directory that
        // is still the process's current directory.
        Environment.CurrentDirectory = oldDirectory;
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Values are given as strings, as SettingsXml holds them, and LoadCurrentSettings turns them
    /// into the numbers and booleans compared below.
    /// </summary>
    private static SettingsXml Changed() => new SettingsXml
    {
        StartPostion = "3", PartSend = "True", AllSend = "False", SendLength = "4",
        Prefix1 = "2", Prefix2 = "0", Prefix3 = "5", Suffix1 = "0", Suffix2 = "6", Suffix3 = "1",
        DisableIme = "False", CopyPaste = "True",
    };

    [Fact]
    public void WhatXmlWriteStoresIsReadBack()
    {
        SettingsSerializer.XmlWrite(Changed());

        Assert.True(SettingsSerializer.LoadCurrentSettings(out var parsed));
        Assert.Equal(new object[] { 3, true, false, 4, 2, 0, 5, 0, 6, 1, false, true },
            new object[] { parsed.StartPosition, parsed.PartSend, parsed.AllSend, parsed.SendLength, parsed.Prefix1, parsed.Prefix2,
                parsed.Prefix3, parsed.Suffix1, parsed.Suffix2, parsed.Suffix3, parsed.DisableIme, parsed.CopyPaste });
    }

    [Fact]
    public void MalformedValueFailsAndAbsentElementKeepsItsDefault()
    {
        File.WriteAllText("settings.xml", "<settings><startposition>5</startposition><copypaste>yes</copypaste></settings>");
        // One malformed value, copypaste "yes", makes the whole load return false even though
        // startposition is valid.
        Assert.False(SettingsSerializer.LoadCurrentSettings(out _));

        File.WriteAllText("settings.xml", "<settings><startposition>5</startposition></settings>");
        Assert.True(SettingsSerializer.LoadCurrentSettings(out var parsed));
        Assert.Equal(5, parsed.StartPosition);
        // Suffix1 and DisableIme are absent from the file, so they keep their defaults of 1 and
        // true.
        Assert.Equal(1, parsed.Suffix1);
        Assert.True(parsed.DisableIme);
    }

    /// <summary>
    /// Clicks a button of the settings screen and answers its confirmation with OK.
    /// </summary>
    private static void ClickAndConfirm(Form form, string button)
    {
        // A Windows Forms timer ticks on this thread's message loop, which the modal confirmation
        // keeps pumping while PerformClick is blocked, so a tick can answer the box.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // The confirmation is taken to be any open modal form other than the settings screen.
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
            if (box == null) { return; }
            // The timer stops at the first box it finds, so only one confirmation is answered per
            // click.
            timer.Stop();
            box.DialogResult = DialogResult.OK;
        };
        timer.Start();
        ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        timer.Dispose();
    }

    [Fact]
    public void ScreenSavesBackTheValuesThatItLoads()
    {
        SettingsSerializer.XmlWrite(Changed());
        var stored = File.ReadAllText("settings.xml");

        using (var form = new FormSettings())
        {
            form.Show();
            // The file is deleted after the screen has loaded it, so the file compared below can
            // only come from what OK writes.
            File.Delete("settings.xml");
            ClickAndConfirm(form, "btnOK");
            // After saving, OK leaves the screen hidden.
            Assert.False(form.Visible);
        }
        Assert.Equal(stored, File.ReadAllText("settings.xml"));
    }

    [Fact]
    public void DefaultButtonStoresAndShowsTheDefaults()
    {
        SettingsSerializer.XmlWrite(Changed());

        using (var form = new FormSettings())
        {
            form.Show();
            ClickAndConfirm(form, "btnDefault");
            var restored = File.ReadAllText("settings.xml");
            // Writing a default SettingsXml gives the text to compare with what the default button
            // stored.
            SettingsSerializer.XmlWrite(new SettingsXml());
            Assert.Equal(File.ReadAllText("settings.xml"), restored);
            // The screen shows the defaults too: start position 1, and suffix 1 as Enter, which is
            // entry 1 of the prefix and suffix key table.
            Assert.Equal("1", form.Controls.Find("txtStartPosition", true)[0].Text);
            Assert.Equal("Enter", form.Controls.Find("cmbSuffix1", true)[0].Text);
        }
    }
}
