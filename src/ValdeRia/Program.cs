using System;
using System.Diagnostics;
using System.IO;

namespace ValdeRia
{
    class Program
    {
        private static readonly string NewArtifactName = "Altaro.exe";
        private static readonly string OldArtifactShortcutName = "DraviDor.lnk";

        static void Main()
        {
            try
            {
                if (File.Exists(NewArtifactName))
                {
                    Process.Start(NewArtifactName);
                }

                var desktopFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (File.Exists(Path.Combine(desktopFolderPath, OldArtifactShortcutName)))
                {
                    File.Delete(Path.Combine(desktopFolderPath, OldArtifactShortcutName));
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
