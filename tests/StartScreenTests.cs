/*
 * Tests for the installer start screen and its helpers, run against a throwaway media folder.
 * Media builds that folder with conf/language.xml copied from the test output, adds empty edition
 * files, and makes it the working directory. Each test calls Media before building the screen or
 * XMLUtility, since those read files relative to the working directory. Field uses reflection to
 * read the screen's private controls, so their texts can be checked without showing the form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WinInstallStart;
using Xunit;

// Each test changes the working directory, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinInstallStart.Tests
{
    public class StartScreenTests
    {
        /// <summary>
        /// Makes a media folder in a temp folder, holding conf/ with the shipped language.xml and
        /// the given edition files, and makes it the working directory.
        /// </summary>
        static string Media(params string[] editionFiles)
        {
            // A random name gives each call a new folder, so files left by an earlier call or test
            // cannot change which editions are found.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "conf"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "language.xml"),
                Path.Combine(root, "conf", "language.xml"));
            // Only the file names matter for picking editions, so each file gets a minimal `<setup
            // />` body.
            foreach (string f in editionFiles)
                File.WriteAllText(Path.Combine(root, "conf", f), "<setup />");
            Environment.CurrentDirectory = root;
            return root;
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown or public field, so a wrong name fails here
            // with a NullReferenceException rather than a clear message.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void StartScreenShowsEnterpriseServerTextsInTheCulturesLanguage()
        {
            // The culture is process-visible thread state, so it is restored in the finally block
            // even when an assertion fails part way through the loop.
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (string[] c in new[] {
                    new[] { "en-US", "Enterprise Edition Setup", "Install the Enterprise Server" },
                    new[] { "es-ES", "Instalación de Enterprise Edition", "Instalar Enterprise Server" },
                    new[] { "ja-JP", "Enterprise Edition セットアップ", "Enterprise Server をインストール" } })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(c[0]);
                    // No edition files are written, so these expected texts are what the screen
                    // shows for an empty conf folder in each culture.
                    Media();
                    using (installStartUpScreen screen = new installStartUpScreen())
                    {
                        Assert.Equal(c[1], screen.Text);
                        Assert.Equal(c[1], Field<Label>(screen, "headingText").Text);
                        Assert.Equal(c[2], Field<LinkLabel>(screen, "installProduct_1").Text);
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void MissingKeyFallsBackToItsEnglishEntry()
        {
            string file = Path.Combine(Media(), "fallback.xml");
            File.WriteAllText(file, "<LANGUAGES>"
                + "<LANGUAGE name=\"English\"><TEXTS><TEXT index=\"a\" value=\"A\" /><TEXT index=\"b\" value=\"B\" /></TEXTS></LANGUAGE>"
                + "<LANGUAGE name=\"Spanish\"><TEXTS><TEXT index=\"a\" value=\"A-es\" /></TEXTS></LANGUAGE>"
                + "</LANGUAGES>");
            XMLUtility x = new XMLUtility(file);
            // The first FirstChild is the TEXTS element and the second is its first TEXT entry,
            // which is the starting node for the sibling search.
            System.Xml.XmlNode first = x.getLanguageRootNode("Spanish").FirstChild.FirstChild;

            Assert.Equal("A-es", x.getSiblingNodeOnAttribute(first, "index", "a").Attributes.GetNamedItem("value").Value);
            // Spanish has no entry for "b", so the lookup is expected to fall back to the English
            // value "B"; "c" exists in neither language and gives null.
            Assert.Equal("B", x.getSiblingNodeOnAttribute(first, "index", "b").Attributes.GetNamedItem("value").Value);
            Assert.Null(x.getSiblingNodeOnAttribute(first, "index", "c"));
        }

        [Fact]
        public void FailedStartChecks()
        {
            Media();
            // The expected message includes the path exactly as given, so the relative form must
            // match.
            Exception e = Assert.ThrowsAny<Exception>(() => new XMLUtility(@".\conf\missing.xml"));
            Assert.Contains(@"Could not open .\conf\missing.xml", e.Message);

            XMLUtility x = new XMLUtility(@".\conf\language.xml");
            // An unknown language name and a null name both give null rather than throwing.
            Assert.Null(x.getLanguageRootNode("German"));
            Assert.Null(x.getLanguageRootNode(null));
        }

        [Fact]
        public void ConfFileNamesPickTheEditions()
        {
            Media("enterprise-server.xml", "enterprise-agent.xml", "datacenter-console.xml",
                "standard.xml", "hyperv-explorer.xml", "advanced.xml");
            List<PRODUCT_TYPE> products = Utility.getProductTypes();
            // Sorting uses the enum's underlying values, so the expected array also fixes the
            // order in which PRODUCT_TYPE declares these six members.
            products.Sort();
            Assert.Equal(new[] { PRODUCT_TYPE.ENTERPRISE_SERVER, PRODUCT_TYPE.ENTERPRISE_AGENT,
                PRODUCT_TYPE.COLSOLE_SERVER, PRODUCT_TYPE.SINGLE_SERVER, PRODUCT_TYPE.HYPERV_EXPLORER,
                PRODUCT_TYPE.ADVANCED_SERVER }, products.ToArray());

            Media();
            // With no edition files, the list holds a single UNKNOWN entry rather than being
            // empty.
            Assert.Equal(new[] { PRODUCT_TYPE.UNKNOWN }, Utility.getProductTypes().ToArray());
        }

        [Fact]
        public void EditionSetsTheScreensTexts()
        {
            Media("advanced.xml");
            using (installStartUpScreen screen = new installStartUpScreen())
            {
                Assert.Equal("Advanced Edition Setup", screen.Text);
                Assert.Equal("Advanced Edition Setup", Field<Label>(screen, "headingText").Text);
                Assert.Equal("Install the Advanced Server", Field<LinkLabel>(screen, "installProduct_1").Text);
            }

            // The agent never replaces another edition, whichever file comes first.
            Media("enterprise-agent.xml", "standard.xml");
            using (installStartUpScreen screen = new installStartUpScreen())
            {
                Assert.Equal("Standard Edition Setup", screen.Text);
                Assert.Equal("Install the Standard Server", Field<LinkLabel>(screen, "installProduct_1").Text);
            }

            Media("datacenter-console.xml");
            using (installStartUpScreen screen = new installStartUpScreen())
            {
                Assert.Equal("Data Center Console Setup", screen.Text);
                // The console edition is expected to use a 16-point heading font, unlike the other
                // editions.
                Assert.Equal(16f, Field<Label>(screen, "headingText").Font.Size);
            }
        }

        [Fact]
        public void InstallLinkStartsSetupAndClosesTheScreen()
        {
            string root = Media("advanced.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.exe"), Path.Combine(root, "setup.exe"));
            installStartUpScreen screen = new installStartUpScreen();
            // The handler is private, so it is called through reflection with a null sender and
            // null event arguments, which it must tolerate.
            typeof(installStartUpScreen).GetMethod("installProduct_1_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(screen, new object[] { null, null });
            Assert.True(screen.IsDisposed);

            string log = Path.Combine(root, "setup.log");
            // Setup runs as a separate process, so the test polls up to 100 times at 100 ms, about
            // ten seconds, for the copied setup.exe to write its arguments to setup.log. If the
            // log never appears, ReadAllText throws.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
                Thread.Sleep(100);
            string args = File.ReadAllText(log);
            // Setup gets the edition's options alone, not its own name first.
            Assert.StartsWith("-setupxml", args);
            Assert.Contains("advanced.xml", args);
        }

        [Fact]
        public void VersionStrings()
        {
            // VERSION_STR adds the build number after a hyphen, and LONG_VERSION puts the word
            // "build" before it.
            Assert.Equal("6.0.0", version.VERSION_STR_SHORT);
            Assert.Equal("6.0.0-18903", version.VERSION_STR);
            Assert.Equal("6.0.0 build 18903", version.LONG_VERSION);
            Assert.Equal("2013/02/28 15:32:03", version.BUILD_DATE);
        }
    }
}
