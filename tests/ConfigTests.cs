/*
 * Writes a known config.dat beside the executable, then checks that Config's five settings match
 * the file's XML. It also checks that Save writes a changed setting back while leaving the other
 * elements in place.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace ApkKK
{
    public class ConfigTests
    {
        static readonly string filepath = Path.Combine(Application.StartupPath, "config.dat");

        // Runs before any test here touches Config, so its static constructor loads these values.
        static ConfigTests()
        {
            File.WriteAllText(filepath, "<config><sourcefolder>in</sourcefolder><desfolder>out</desfolder>"
                + "<title>Demo</title><author>Ann</author><maker>Bob</maker></config>");
        }

        static string FileValue(string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filepath);
            // A missing element makes SelectSingleNode return null, so InnerText throws and the
            // test fails instead of comparing null.
            return doc.SelectSingleNode("/config/" + key).InnerText;
        }

        [Fact]
        public void LoadsEverySettingFromConfigDat()
        {
            // Comparing two arrays covers all five settings in one assertion.
            Assert.Equal(
                new[] { FileValue("sourcefolder"), FileValue("desfolder"), FileValue("title"), FileValue("author"), FileValue("maker") },
                new[] { Config.SourceFolder, Config.DesFolder, Config.Title, Config.Author, Config.Maker });
        }

        [Fact]
        public void SaveWritesChangedSettingToConfigDat()
        {
            Config.Author = "Carl";
            Config.Save();

            Assert.Equal("Carl", FileValue("author"));
            // Seeing the untouched "in" shows that Save rewrote the file without dropping the
            // other settings.
            Assert.Equal("in", FileValue("sourcefolder"));
        }
    }
}
