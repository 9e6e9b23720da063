using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class ProgramTests
{
    static (string folder, string shortcut) Run(string program, string artifact)
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var desktop = Directory.CreateDirectory(Path.Combine(folder, "home", "Desktop")).FullName;
        var shortcut = Path.Combine(desktop, "DraviDor.lnk");
        File.WriteAllText(shortcut, "");
        if (artifact != null)
        {
            File.WriteAllText(Path.Combine(folder, artifact), "#!/bin/sh\ntouch mark\n");
            File.SetUnixFileMode(Path.Combine(folder, artifact), (UnixFileMode)0x1C0);
        }
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program + ".dll")) { WorkingDirectory = folder };
        start.Environment["HOME"] = Path.Combine(folder, "home");
        start.Environment.Remove("XDG_CONFIG_HOME");
        using var process = Process.Start(start);
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return (folder, shortcut);
    }

    [Theory]
    [InlineData("NewArtifactRunner", "Altaro - formerly DraviDor.exe")]
    [InlineData("ValdeRia", "Altaro.exe")]
    public void StartsArtifactAndDeletesShortcut(string program, string artifact)
    {
        var (folder, shortcut) = Run(program, artifact);
        for (var i = 0; i < 100 && !File.Exists(Path.Combine(folder, "mark")); i++) Thread.Sleep(100);
        Assert.True(File.Exists(Path.Combine(folder, "mark")));
        Assert.False(File.Exists(shortcut));
    }

    [Fact]
    public void DeletesShortcutWithoutArtifact()
    {
        Assert.False(File.Exists(Run("ValdeRia", null).shortcut));
    }
}
