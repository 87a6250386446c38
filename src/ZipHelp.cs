/*
 * Compresses one file into a zip archive holding a single entry, and extracts all entries of a zip
 * archive into a folder. Both copy data through a buffer whose size the caller supplies. Zip lets
 * any exception reach the caller, while UnZip catches exceptions and returns their message, or an
 * empty string on success.
 */
using System;
using System.IO;

namespace EasyTVRadio
{
    class ZipHelp
    {
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="SrcFile">被压缩文件</param>
        /// <param name="DstFile">压缩之后的文件</param>
        public static void Zip(string SrcFile, string DstFile, int BufferSize)
        {
            // Nested using blocks are disposed in reverse order, so the zip stream is closed
            // before the output file it writes into; an existing DstFile is overwritten.
            using (FileStream inFile = new FileStream(SrcFile, FileMode.Open, FileAccess.Read))
            using (FileStream outFile = new FileStream(DstFile, FileMode.Create, FileAccess.Write))
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream outStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(outFile))
            {
                byte[] block = new byte[BufferSize];
                // Only the file name is kept, so the archive holds no folder structure.
                ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(Path.GetFileName(SrcFile));
                outStream.PutNextEntry(entry);
                int size;
                do
                {
                    // The loop ends once Read returns 0; with a BufferSize of 0 it returns 0 at
                    // once, producing an empty entry.
                    size = inFile.Read(block, 0, block.Length);
                    outStream.Write(block, 0, size);
                } while (size > 0);
            }
        }

        /// <summary> 
        /// 解压指定的压缩包文件
        /// </summary> 
        /// <param name="SrcFile">包含完整路径的文件名</param>
        /// <param name="DstFolder">需要解压到的路径</param>
        public static string UnZip(string SrcFile, string DstFolder, int BufferSize)
        {
            FileStream fileStreamIn = null;
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInStream = null;
            string ErrorInfo = "";
            try
            {
                fileStreamIn = new FileStream(SrcFile, FileMode.Open, FileAccess.Read);
                zipInStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(fileStreamIn);
                // The trailing separator keeps a sibling folder from passing the check below: with
                // DstFolder "C:\out", basePath is "C:\out\", so an entry resolving to
                // "C:\outer\a.txt" fails.
                string basePath = Path.GetFullPath(DstFolder + @"\");
                ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                while ((entry = zipInStream.GetNextEntry()) != null)
                {
                    // GetFullPath resolves ".." segments first, so an entry name like "..\x.txt"
                    // yields a path outside DstFolder and is rejected before any file is created.
                    string outPath = Path.GetFullPath(DstFolder + @"\" + entry.Name);
                    if (!outPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        // The general handler below catches this and returns it as a message;
                        // entries extracted before it stay on disk.
                        throw new InvalidDataException("Entry '" + entry.Name + "' lies outside the target folder.");
                    }
                    // A directory entry only makes its folder; a file entry gets its folder first.
                    Directory.CreateDirectory(Path.GetDirectoryName(outPath));
                    if (entry.IsDirectory)
                    {
                        continue;
                    }
                    using (FileStream fileStreamOut = new FileStream(outPath, FileMode.Create, FileAccess.Write))
                    {
                        int size;
                        byte[] block = new byte[BufferSize];
                        do
                        {
                            size = zipInStream.Read(block, 0, block.Length);
                            fileStreamOut.Write(block, 0, size);
                        } while (size > 0);
                    }
                }

            }
            catch (ICSharpCode.SharpZipLib.Zip.ZipException ex)
            {
                // Archive format errors get this message; I/O errors and rejected entries fall to
                // the general handler.
                ErrorInfo = "There was an error while extracting the data: " + ex.Message;
            }
            catch (Exception e)
            {
                ErrorInfo = "There was an error while processing the data: " + e.Message;
            }
            finally
            {
                // Either stream may still be null if an earlier constructor threw.
                if (zipInStream != null)
                {
                    zipInStream.Close();
                }
                if (fileStreamIn != null)
                {
                    fileStreamIn.Close();
                }
            }
            // An empty string means every entry was extracted.
            return ErrorInfo;
        }
    }
}
