/*
 * Checks ZipHelp's round trip and what UnZip returns: an empty string on success, and a message
 * for an entry leading out of the target folder or for a file that is no zip.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace EasyTVRadio.Tests
{
    public class ZipHelpTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own temp folder.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        [Fact]
        public void ZipThenUnZipGivesFileBack()
        {
            string source = Path.Combine(folder, "list.dat");
            File.WriteAllText(source, "France|A TV|mms://a.example.com|News|300|a|http://a.example.com|0");
            ZipHelp.Zip(source, Path.Combine(folder, "list.zip"), 16);
            string target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;

            // An empty string means UnZip succeeded; the same 16 goes to both the Zip and the
            // UnZip call.
            Assert.Equal("", ZipHelp.UnZip(Path.Combine(folder, "list.zip"), target, 16));
            Assert.Equal(File.ReadAllText(source), File.ReadAllText(Path.Combine(target, "list.dat")));
        }

        [Fact]
        public void UnZipCreatesFoldersOfEntries()
        {
            string zip = Path.Combine(folder, "tree.zip");
            using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip)))
            {
                // Only "lists/" is stored as a folder entry; "lists/tv" has none, so UnZip must
                // make it for the file.
                stream.PutNextEntry(new ZipEntry("lists/"));
                stream.PutNextEntry(new ZipEntry("lists/tv/datat.dat"));
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
            }
            string target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;

            Assert.Equal("", ZipHelp.UnZip(zip, target, 16));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(target, "lists", "tv", "datat.dat")));
        }

        [Fact]
        public void EntryOutsideTargetIsRefused()
        {
            string zip = Path.Combine(folder, "evil.zip");
            using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip)))
            {
                // The "../" would put the file in folder, beside out, rather than inside the
                // target.
                stream.PutNextEntry(new ZipEntry("../evil.txt"));
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
            }
            string target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;

            Assert.Contains("outside the target folder", ZipHelp.UnZip(zip, target, 16));
            // The refused entry must leave nothing written beside the target.
            Assert.False(File.Exists(Path.Combine(folder, "evil.txt")));
        }

        [Fact]
        public void FileThatIsNoZipGivesError()
        {
            string notZip = Path.Combine(folder, "plain.zip");
            File.WriteAllText(notZip, "this is not a zip");
            string target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;

            Assert.StartsWith("There was an error", ZipHelp.UnZip(notZip, target, 16));
            // The failure must leave the target folder empty.
            Assert.Empty(Directory.GetFileSystemEntries(target));
        }
    }
}
