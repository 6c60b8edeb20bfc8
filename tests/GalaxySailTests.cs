/*
 * Tests for InitOp, which keeps sections of key/value strings in a text file with a chosen
 * encoding or in a binary file, and for XmlInitOp, which saves and loads a Setting as XML. Each
 * test writes through one InitOp, saves, then reads through a fresh instance, so values must
 * survive the file and not just memory. Files go in a per-test temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalaxySail;
using ImageText;
using Xunit;

namespace ImageText.Tests
{
    public class GalaxySailTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test class instance gets its
        /// own folder name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public GalaxySailTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// xUnit builds a new instance for every test and disposes it afterwards, so the recursive
        /// delete removes each test's files.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void TextIniRoundTripsInTheGivenEncoding()
        {
            string path = Path.Combine(dir, "a.ini");
            InitOp ini = new InitOp(path, "gb2312");
            // Values holding '=' and '[' must come back whole, not split at the '=' or taken as a
            // section header.
            ini["s1", "formula"] = "a=b";
            ini["s1", "list"] = "a[1]";
            ini["s1", "name"] = "宋体";
            ini.Add("s2", "k", "v");
            ini["s2", "k"] = "changed";
            // Setting a value to null must make it read back as null after saving and reloading.
            ini["s1", "name"] = null;
            Assert.True(ini.SaveInitFile());

            InitOp read = new InitOp(path, "gb2312");
            Assert.Equal("a=b", read["s1", "formula"]);
            Assert.Equal("a[1]", read["s1", "list"]);
            Assert.Null(read["s1", "name"]);
            Assert.Equal("changed", read["s2"]["k"]);
            // Remove only changes memory here, so Get sees it without saving.
            read.Remove("s2");
            Assert.Null(read.Get("s2"));
        }

        [Fact]
        public void BinaryIniKeepsNullValues()
        {
            string path = Path.Combine(dir, "a.bin");
            // The true argument selects the binary form, which must keep a key whose value is
            // null.
            InitOp ini = new InitOp(path, true);
            ini["s"] = new Dictionary<string, string> { { "k", null }, { "v", "值" } };
            Assert.True(ini.SaveInitFile());

            Dictionary<string, Dictionary<string, string>> read = new InitOp(path, true).ReadInitFile();
            Assert.True(read["s"].ContainsKey("k"));
            Assert.Null(read["s"]["k"]);
            Assert.Equal("值", read["s"]["v"]);
        }

        [Fact]
        public void SectionIndexerWorksOnANewInitOp()
        {
            // The parameterless constructor has no file, so the section indexer must work on
            // memory alone.
            InitOp ini = new InitOp();
            ini["s"] = new Dictionary<string, string> { { "k", "v" } };
            Assert.Equal("v", ini["s", "k"]);
        }

        [Fact]
        public void BadOrMissingIniFilesThrow()
        {
            string path = Path.Combine(dir, "bad.ini");
            // A key before any section header makes the file invalid.
            File.WriteAllText(path, "k=v\r\n[s]\r\n");
            // xUnit's Assert.Throws matches the exact type, so these calls must throw Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => new InitOp(path, "utf-8").ReadInitFile());
            // Reading a section through the indexer loads the file and must fail the same way.
            Assert.Throws<Exception>(() => new InitOp(path, "utf-8")["s"]);
            Assert.Throws<Exception>(() => new InitOp(Path.Combine(dir, "none.ini")).ReadInitFile());
        }

        [Fact]
        public void XmlInitOpSavesAndReadsASetting()
        {
            string path = Path.Combine(dir, "setting.xml");
            Assert.True(XmlInitOp.SaveToXml(new Setting { FontName = "黑体", FontSize = 9.5F, ImageWidth = 321 }, path));
            Setting read = XmlInitOp.ReadFromXml<Setting>(path);
            Assert.Equal("黑体", read.FontName);
            Assert.Equal(9.5F, read.FontSize);
            Assert.Equal(321, read.ImageWidth);
            // ReadFromXml returns null instead of throwing for a missing file or truncated XML.
            Assert.Null(XmlInitOp.ReadFromXml<Setting>(Path.Combine(dir, "none.xml")));
            File.WriteAllText(path, "<Setting>");
            Assert.Null(XmlInitOp.ReadFromXml<Setting>(path));
            // Saving must still succeed over the broken file.
            Assert.True(XmlInitOp.SaveToXml(new Setting(), path));
        }
    }
}
