/*
 * Tests Regedit against the real HKEY_LOCAL_MACHINE\SOFTWARE key, so running them needs rights to
 * create and delete keys there. Each test first deletes or creates the subkeys it depends on
 * rather than assuming a clean machine, then checks Regedit's answers against keys read directly.
 */
using Microsoft.Win32;
using Xunit;

namespace ApkKK
{
    // One class, so the tests that share the registry run one after another.
    public class RegeditTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test opens SOFTWARE again, writable,
        /// creating it if absent.
        /// </summary>
        readonly RegistryKey software = Registry.LocalMachine.CreateSubKey("SOFTWARE");

        [Fact]
        public void GetJdkPathReadsJavaHomeOrGivesEmpty()
        {
            // With false, a missing JavaSoft key is no error.
            software.DeleteSubKeyTree("JavaSoft", false);
            Assert.Equal(string.Empty, Regedit.GetJdkPath());

            // Each partial level of the path still yields an empty string.
            RegistryKey javasoft = software.CreateSubKey("JavaSoft");
            Assert.Equal(string.Empty, Regedit.GetJdkPath());

            RegistryKey jdk = javasoft.CreateSubKey("Java Development Kit");
            Assert.Equal(string.Empty, Regedit.GetJdkPath());

            // The path comes back only once a version subkey holds a JavaHome value.
            jdk.CreateSubKey("1.8").SetValue("JavaHome", "/opt/jdk1.8");
            Assert.Equal("/opt/jdk1.8", Regedit.GetJdkPath());
        }

        [Fact]
        public void SetValueCreatesToolKeyAndGetValueReadsItBack()
        {
            software.DeleteSubKeyTree("apkmaker", false);
            Assert.False(Regedit.IsExit("title"));
            Assert.Null(Regedit.GetValue("title"));

            Regedit.SetValue("title", "My app");

            Assert.NotNull(software.OpenSubKey("apkmaker"));
            Assert.True(Regedit.IsExit("title"));
            Assert.Equal("My app", Regedit.GetValue("title"));
            // An unknown name gives false and null, not an exception.
            Assert.False(Regedit.IsExit("never"));
            Assert.Null(Regedit.GetValue("never"));
        }

        [Fact]
        public void DeleteRemovesOnlyTheNamedValueAndSubkeyTree()
        {
            RegistryKey tool = software.CreateSubKey("apkmaker");
            tool.CreateSubKey("old").CreateSubKey("inner");
            tool.CreateSubKey("keep");
            Regedit.SetValue("old", "value");
            Regedit.SetValue("kept", "value");

            Regedit.Delete("old");

            // Only "keep" remains, so "old" went together with its nested "inner" subkey.
            Assert.Equal(new[] { "keep" }, tool.GetSubKeyNames());
            Assert.False(Regedit.IsExit("old"));
            Assert.Equal("value", Regedit.GetValue("kept"));
        }
    }
}
