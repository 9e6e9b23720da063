using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class ProgramTests
{
    static string Run(string program, string artifact)
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var shortcut = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "Desktop")).FullName, "DraviDor.lnk");
        File.WriteAllText(shortcut, "");
        if (artifact != null)
        {
            File.WriteAllText(Path.Combine(folder, artifact), "#!/bin/sh\ntouch mark\n");
            File.SetUnixFileMode(Path.Combine(folder, artifact), UnixFileMode.UserRead | UnixFileMode.UserExecute);
        }
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program + ".dll")) { WorkingDirectory = folder };
        start.Environment["HOME"] = folder;
        using var process = Process.Start(start);
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        Assert.False(File.Exists(shortcut));
        return folder;
    }

    [Theory]
    [InlineData("NewArtifactRunner", "Altaro - formerly DraviDor.exe")]
    [InlineData("ValdeRia", "Altaro.exe")]
    public void StartsArtifactAndDeletesShortcut(string program, string artifact)
    {
        var mark = Path.Combine(Run(program, artifact), "mark");
        for (var i = 0; i < 100 && !File.Exists(mark); i++) Thread.Sleep(100);
        Assert.True(File.Exists(mark));
    }

    [Fact]
    public void DeletesShortcutWithoutArtifact() => Run("ValdeRia", null);
}
