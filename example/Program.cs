using System;

namespace ApkKK
{
    /// <summary>
    /// Example: prints the settings, stores a new title given as the first argument, and shows
    /// what the registry holds.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("sourcefolder: " + Config.SourceFolder);
            Console.WriteLine("desfolder: " + Config.DesFolder);
            Console.WriteLine("title: " + Config.Title);
            Console.WriteLine("author: " + Config.Author);
            Console.WriteLine("maker: " + Config.Maker);

            if (args.Length > 0)
            {
                Config.Title = args[0];
                Config.Save();
                Regedit.SetValue("title", args[0]);
            }

            string jdkpath = Regedit.GetJdkPath();
            Console.WriteLine(jdkpath == string.Empty ? "No JDK found" : "JDK: " + jdkpath);
            Console.WriteLine("title in registry: " + Regedit.IsExit("title") + ", " + Regedit.GetValue("title"));
        }
    }
}
