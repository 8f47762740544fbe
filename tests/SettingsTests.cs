/*
 * Checks the settings store against a new folder for each test: values written by Save come back
 * in a new instance, a missing file or key leaves the defaults, and out-of-range window sizes and
 * positions fall back. xUnit makes a new instance of the class for each test, so the constructor
 * gives each test its own empty folder.
 */
using System;
using System.IO;
using PasGen.Settings;
using Xunit;

namespace PasGen.Tests
{
    /// <summary>
    /// Each test points the application-data folder at a new temporary one.
    /// </summary>
    public class SettingsTests
    {
        private readonly string _folder;

        public SettingsTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "pasgen-tests-" + Guid.NewGuid());
            Directory.CreateDirectory(_folder);
            // On Unix, .NET takes the application-data folder from XDG_CONFIG_HOME; the variable
            // is process-wide, so it stays set after the test.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _folder);
        }

        [Fact]
        public void SavedValuesAreReadBackByANewInstance()
        {
            var settings = new PasgenSettings();
            settings.GenLength = 20;
            settings.GenExcludeDubious = true;
            settings.RegName = "Ann = Lee";
            settings.Save();

            var reread = new PasgenSettings();
            Assert.Equal(20, reread.GenLength);
            Assert.True(reread.GenExcludeDubious);
            // A value holding '=' must come back whole, so each stored line may be split only at
            // its first '='.
            Assert.Equal("Ann = Lee", reread.RegName);
        }

        [Fact]
        public void MissingFileOrKeyKeepsTheDefaults()
        {
            var settings = new PasgenSettings();
            Assert.Equal(12, settings.GenLength);
            Assert.True(settings.FirstRun);
            Assert.Equal("Passwords.txt", settings.LastSaveFilename);

            string file = Path.Combine(_folder, "QuateMex Pro Password Generator", "settings.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "GenLength=7\n");
            settings = new PasgenSettings();
            Assert.Equal(7, settings.GenLength);
            // The file sets only GenLength, so GenQuantity keeps its default of 10.
            Assert.Equal(10, settings.GenQuantity);
        }

        [Fact]
        public void WindowPlacementOutOfRangeFallsBack()
        {
            var settings = new PasgenSettings();
            settings.MainWindowWidth = 99;
            settings.MainWindowHeight = 99;
            settings.MainWindowLeft = -2001;
            settings.MainWindowTop = -2001;
            // The pairs 99/100 and -2001/-2000 sit on each side of the limits: 99 for width and
            // height, or -2001 for left and top, falls back to 650, 560, 0 and 0, while 100 and
            // -2000 are kept.
            Assert.Equal(new[] { 650, 560, 0, 0 },
                new[] { settings.MainWindowWidth, settings.MainWindowHeight, settings.MainWindowLeft, settings.MainWindowTop });

            settings.MainWindowWidth = 100;
            settings.MainWindowHeight = 100;
            settings.MainWindowLeft = -2000;
            settings.MainWindowTop = -2000;
            Assert.Equal(new[] { 100, 100, -2000, -2000 },
                new[] { settings.MainWindowWidth, settings.MainWindowHeight, settings.MainWindowLeft, settings.MainWindowTop });
        }
    }
}
