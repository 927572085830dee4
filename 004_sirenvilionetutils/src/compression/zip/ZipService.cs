using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using si.renvilio.net.utils.other;
using si.renvilio.net.utils.disk;

namespace si.renvilio.net.utils.compression.zip {

    /// <summary>
    /// Zip service to compress/archive/unzip 
    /// </summary>
    [ComVisible(true)]
    [Guid("D9EA69CF-CC41-4C75-8091-830100A23C99")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ZipService : AssemblyResourceLoaderBase, _ZipService {

        // output
        // out
        // zip output dto
        private class OutZipFileDto {
            public string rootPath { get; set; }

            public string relativePath { get; set; }

            public string fileName { get; set; }

            public override string ToString() {
                return rootPath + "/" + relativePath + "/" + fileName;
            }

        }

        // out zip filestream
        private FileStream outZipFileStream = null;

        // out zip outputstream
        private ZipOutputStream outZipOutputStream = null;

        // input
        // in zip file
        private ZipFile inZipFile = null;

        // if true, then the entries are added to the buffer of files_(not relly added), and later when The OutZipSaveToFile is called actually added to a zip file/stream
        // if fasle, then the entries are added imeadietaly to the outZipOutputStream; so it that not forced (via OutZipSaveToFile) will result in incomplete zip file/stream
        private bool outZipBuffered = false;

        /// <summary>
        /// List of buffered entries
        /// </summary>
        private List<OutZipFileDto> outZipBufferedList = null;

        /// <summary>
        /// class constructor
        /// </summary>
        public ZipService() {
        }

        /// <summary>
        /// Create new empty zip file.
        /// Creates filestream.
        /// </summary>
        /// <param name="path">file root path</param>
        /// <param name="file">file name</param>
        /// <param name="zipLevel">zip compression level 0..9</param>
        /// <returns>false if errors, true, ok</returns>
        public bool OutZipCreate(string path, string file, int zipLevel, bool buffered = false) {

            // check if already created
            if(outZipFileStream != null)
                return false;
            if(outZipOutputStream != null)
                return false;

            // set buffered
            outZipBuffered = buffered;
            if(outZipBuffered)
                outZipBufferedList = new List<OutZipFileDto>();

            // rootPath + "/" + relativePath + "/" + filename
            string fullFileName = Path.Combine(path, file);

            // check if exist
            if(si.renvilio.net.utils.disk.DiskUtils.FileExists(fullFileName))
                si.renvilio.net.utils.disk.DiskUtils.FileDelete(fullFileName);

            // open write filestream
            outZipFileStream = new FileStream(fullFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

            // new output zip file stream
            outZipOutputStream = new ZipOutputStream(outZipFileStream);

            // ste zip compression level
            outZipOutputStream.SetLevel(zipLevel);      // 0 - store only to 9 - means best compression

            return true;

        }

        /// <summary>
        /// Create new empty zip file with password.
        /// Creates filestream.
        /// </summary>
        /// <param name="path">file root path</param>
        /// <param name="file">file name</param>
        /// <param name="zipLevel">zip compression level 0..9</param>
        /// <param name="password">zip password</param>
        /// <returns>false if errors, true, ok</returns>
        public bool OutZipCreateWithPassword(string path, string file, int zipLevel, string password, bool buffered = false) {

            // check if already created
            if (outZipFileStream != null)
                return false;
            if (outZipOutputStream != null)
                return false;

            // set buffered
            outZipBuffered = buffered;
            if (outZipBuffered)
                outZipBufferedList = new List<OutZipFileDto>();

            // rootPath + "/" + relativePath + "/" + filename
            string fullFileName = Path.Combine(path, file);

            // check if exist
            if (si.renvilio.net.utils.disk.DiskUtils.FileExists(fullFileName))
                si.renvilio.net.utils.disk.DiskUtils.FileDelete(fullFileName);

            // open write filestream
            outZipFileStream = new FileStream(fullFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

            // new output zip file stream
            outZipOutputStream = new ZipOutputStream(outZipFileStream);

            // ste zip compression level
            outZipOutputStream.SetLevel(zipLevel);      // 0 - store only to 9 - means best compression
                                                        // set zio password
            outZipOutputStream.Password = password;

            return true;

        }

        /// <summary>
        /// Add existing file to zip.
        /// 
        /// File root path is part of zip file path.
        /// </summary>
        /// <param name="rootPath">file root path</param>
        /// <param name="relativePath">zip relative path</param>
        /// <param name="fileName">file name</param>
        /// <returns>null if error, entry path in zip file</returns>
        public string OutZipAddFile(string rootPath, string relativePath, string fileName) {

            // check if zip created
            if (outZipFileStream == null)
                return null;
            if (outZipOutputStream == null)
                return null;

            // check file name
            if (string.IsNullOrEmpty(fileName))
                return null;

            // rootPath + "/" + relativePath + "/" + filename
            string fullFileName = Path.Combine(rootPath, Path.Combine(relativePath, fileName));

            // check if exist
            if (!si.renvilio.net.utils.disk.DiskUtils.FileExists(fullFileName))
                return null;
            
            // if is buffered, then add to buffer
            if(outZipBuffered) {

                // create new entry
                OutZipFileDto newEntry = new OutZipFileDto() {
                    rootPath = rootPath,
                    relativePath = relativePath,
                    fileName = fileName
                };

                // check if already exist
                foreach(OutZipFileDto entry in outZipBufferedList) {
                    if(newEntry.ToString().Equals(entry.ToString())) {
                        // already added, no need to hand file path
                        return Path.Combine(relativePath, fileName);
                    }
                }

                // add entry to buffer
                outZipBufferedList.Add(newEntry);

                // return path
                return Path.Combine(relativePath, fileName);

            } else {

                // buffer is not used, add file to zip now and return path
                return OutZipAddFileInternal(rootPath, relativePath, fileName);

            }

        }

        /// <summary>
        /// [INTERNAL]
        /// 
        /// Add existing file to zip.
        /// 
        /// File root path is part of zip file path.
        /// </summary>
        /// <param name="rootPath">file root path</param>
        /// <param name="relativePath">zip relative path</param>
        /// <param name="fileName">file name</param>
        /// <returns>null if error, entry path in zip file</returns>
        public string OutZipAddFileInternal(string rootPath, string relativePath, string fileName) {

            // rootPath + "/" + relativePath + "/" + filename
            string fullFileName = Path.Combine(rootPath, Path.Combine(relativePath, fileName));

            // check if exist
            if (!si.renvilio.net.utils.disk.DiskUtils.FileExists(fullFileName))
                return null;

            // zip entry full name
            string fullEntryName = Path.Combine(relativePath, fileName);
            fullEntryName = ZipEntry.CleanName(fullEntryName);

            // open file information
            FileInfo zipFileInfo = new FileInfo(fullFileName);

            // use unicode
            ZipStrings.UseUnicode = true;

            // make new entry
            ZipEntry newEntry = new ZipEntry(fullEntryName);
            newEntry.DateTime = zipFileInfo.LastWriteTime;
            newEntry.Size = zipFileInfo.Length;

            // add new entry to zip
            outZipOutputStream.PutNextEntry(newEntry);

            // empty buffer
            using (FileStream fileStream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read, FileShare.Read)) {

                byte[] buffer = new byte[65536];        // 64kB;
                int count = 0;
                while ((count = fileStream.Read(buffer, 0, buffer.Length)) > 0) {
                    outZipOutputStream.Write(buffer, 0, count);
                }

                // close entry
                outZipOutputStream.CloseEntry();
            }
                
            // return path in zip
            return fullEntryName;

        }

        /// <summary>
        /// Add stream to zip.
        /// 
        /// Stream data is buffered to zip file.
        /// </summary>
        /// <param name="relativePath">zip relative path</param>
        /// <param name="streamName">stream name</param>
        /// <param name="streamData">stream data</param>
        /// <returns>null if error, entry path in zip file</returns>
        public string OutZipAddStream(string relativePath, string streamName, Stream streamData) {

            // check if zip created
            if (outZipFileStream == null)
                return null;
            if (outZipOutputStream == null)
                return null;

            // check file name
            if (string.IsNullOrEmpty(streamName))
                return null;

            // check stream data
            if (streamData == null)
                return null;

            // zip entry full name
            string fullEntryName = Path.Combine(relativePath, streamName);
            fullEntryName = ZipEntry.CleanName(fullEntryName);

            // use unicode
            ZipStrings.UseUnicode = true;

            // make new entry
            ZipEntry newEntry = new ZipEntry(fullEntryName);
            newEntry.DateTime = DateTime.Now;
            newEntry.Size = streamData.Length;
            streamData.Position = 0;

            // add new entry to zip
            outZipOutputStream.PutNextEntry(newEntry);

            // empty buffer
            streamData.CopyTo(outZipOutputStream);

            // close entry
            outZipOutputStream.CloseEntry();

            // return path in zip
            return fullEntryName;


        }

        /// <summary>
        ///     Close zip file.
        ///     Flush and releases all output stream.        
        /// </summary>
        /// <returns>true ok, false not ok</returns>
        public bool OutZipSaveToFile() {

            // first add all buffere entries to zip, if buffered
            try {
                if (outZipBuffered) {
                    for(int i = 0; i < outZipBufferedList.Count; i++) {
                        OutZipFileDto entry = outZipBufferedList[i];
                        OutZipAddFileInternal(entry.rootPath, entry.relativePath, entry.fileName);
                    }
                }

                // flush outpu zip buffer stream
                outZipOutputStream.Finish();
            } catch {
                // close output zip file stream, zip left unfinished: finishing it would throw again
                outZipOutputStream = null;
                outZipFileStream.Close();
                outZipFileStream = null;
                throw;
            }

            // close output zip buffer stream
            outZipOutputStream.Close();
            outZipOutputStream = null;

            // close output zip file stream
            outZipFileStream.Close();
            outZipFileStream = null;

            // return ok
            return true;

        }

        /// <summary>
        /// Close zip file and returns stream.
        /// </summary>
        /// <returns></returns>
        public Stream OutZipSaveToStream() {

            MemoryStream returnedStream = new MemoryStream();

            // first add all buffered entries to zip, if buffered
            try {
                if (outZipBuffered) {
                    for (int i = 0; i < outZipBufferedList.Count; i++) {
                        OutZipFileDto entry = outZipBufferedList[i];
                        OutZipAddFileInternal(entry.rootPath, entry.relativePath, entry.fileName);
                    }
                }

                // flush output zip buffer stream
                outZipOutputStream.Finish();
            } catch {
                // close output zip file stream, zip left unfinished: finishing it would throw again
                outZipOutputStream = null;
                outZipFileStream.Close();
                outZipFileStream = null;
                throw;
            }

            // rewind after write
            outZipFileStream.Position = 0;
            outZipFileStream.CopyTo(returnedStream);
            returnedStream.Position = 0;

            // close output zip buffer stream
            outZipOutputStream.Close();
            outZipOutputStream = null;

            // close output zip file stream
            outZipFileStream.Close();
            outZipFileStream = null;

            // return memory stream
            return returnedStream;
        }

        /// <summary>
        /// Open zip file from file.
        /// </summary>
        /// <param name="path">file path</param>
        /// <param name="file">file name</param>
        /// <returns>true ok, false error</returns>
        public bool InZipOpenFromFile(string path, string file) {

            // check if already created
            if (inZipFile != null)
                return false;

            // check if file is empty
            if (string.IsNullOrEmpty(file))
                return false;

            // full file path
            string fullFilePath = Path.Combine(path, file);

            // check if file exists
            if (!File.Exists(fullFilePath))
                return false;

            // open file as zip
            inZipFile = new ZipFile(fullFilePath);
            if (inZipFile == null)
                return false;
            
            // return ok
            return true;

        }

        /// <summary>
        /// Open zip file from file.
        /// </summary>
        /// <param name="path">file path</param>
        /// <param name="file">file name</param>
        /// <param name="password">password</param>
        /// <returns>true ok, false error</returns>
        public bool InZipOpenFromFileWithPassword(string path, string file, string password) {

            // check if already created
            if (inZipFile != null)
                return false;

            // check if file is empty
            if (string.IsNullOrEmpty(file))
                return false;

            // check if password is empty
            if (string.IsNullOrEmpty(password))
                return false;

            // full file path
            string fullFilePath = Path.Combine(path, file);

            // check if file exists
            if (!File.Exists(fullFilePath))
                return false;

            // open file as zip
            inZipFile = new ZipFile(fullFilePath);

            // set password
            inZipFile.Password = password;

            if (inZipFile == null)
                return false;

            // return ok
            return true;

        }

        /// <summary>
        /// Open zip file from stream.
        /// </summary>
        /// <param name="stream">zip stream</param>
        /// <returns>true ok, false error</returns>
        public bool InZipOpenFromStream(Stream stream) {

            // check if already created
            if (inZipFile != null)
                return false;

            // check if stream is ok
            if (stream == null)
                return false;

            // open file as zip from stream
            inZipFile = new ZipFile(stream);
            if (inZipFile == null)
                return false;

            // return ok
            return true;

        }

        /// <summary>
        /// Open zip file from stream.
        /// </summary>
        /// <param name="stream">zip stream</param>
        /// <param name="password">password</param>
        /// <returns>true ok, false error</returns>
        public bool InZipOpenFromStreamWithPassword(Stream stream, string password) {

            // check if already created
            if (inZipFile != null)
                return false;

            // check if stream is ok
            if (stream == null)
                return false;

            // check if password is empty
            if (string.IsNullOrEmpty(password))
                return false;

            // open file as zip from stream
            inZipFile = new ZipFile(stream);
            
            // set password
            inZipFile.Password = password;

            if (inZipFile == null)
                return false;

            // return ok
            return true;

        }

        /// <summary>
        /// Return all entries as array list (string[]) with directory entris.
        /// </summary>
        /// <returns>array string[]</returns>
        public string[] InZipArrayDirectories() {
            return InZipListDirectories().ToArray();
        }

        /// <summary>
        /// Return all entries as list with directory entris.
        /// </summary>
        /// <returns>list List(string)</returns>
        public List<string> InZipListDirectories() {

            // prepare return string
            List<string> returnedList = new List<string>();

            // filter out all directories
            foreach (ZipEntry entry in inZipFile) {
                if (!entry.IsFile)
                    returnedList.Add(entry.Name);
            }

            // return now
            return returnedList;

        }

        /// <summary>
        /// Return all entries as array list (string[]) with file entries.
        /// </summary>
        /// <returns>array string[]</returns>
        public string[] InZipArrayFiles() {
            return InZipListFiles().ToArray();
        }

        /// <summary>
        /// Return all entries as list with file entries.
        /// </summary>
        /// <returns>list List(string)</returns>
        public List<string> InZipListFiles() {

            // prepare return string
            List<string> returnedList = new List<string>();

            // filter out all files
            foreach (ZipEntry entry in inZipFile) {
                if (entry.IsFile)
                    returnedList.Add(entry.Name);
            }

            // return now
            return returnedList;

        }

        /// <summary>
        /// Extract all files from zip to path on disk.
        /// </summary>
        /// <param name="rootPath">output files root path</param>
        /// <returns>returns array of (extracted) files</returns>
        public string[] InZipArrayExtractAllDisk(string rootPath) {
            return InZipListExtractAllDisk(rootPath).ToArray();
        }

        /// <summary>
        /// Extract all files from zip to path on disk.
        /// </summary>
        /// <param name="rootPath">output files root path</param>
        /// <returns>returns list of (extracted) files</returns>
        public List<string> InZipListExtractAllDisk(string rootPath) {

            // check if open
            if (inZipFile == null)
                return null;

            // check root path
            if (string.IsNullOrEmpty(rootPath))
                return null;

            // file list
            List<string> fileList = new List<string>();

            // loop over all entries
            foreach (ZipEntry currentEntry in inZipFile) {

                // only files
                if (currentEntry.IsFile) {
                    string extractedFile = InZipExtractFileToDisk(rootPath, currentEntry);
                    if (!String.IsNullOrEmpty(extractedFile))
                        fileList.Add(extractedFile);
                    else
                        throw new Exception("Extract ERROR: " + currentEntry.Name);
                }
            }

            // return all extracted files
            return fileList;

        }

        /// <summary>
        /// Extract one file by file name from zip to path on disk.
        /// </summary>
        /// <param name="rootPath">output file root path</param>
        /// <param name="zipFileName">zip file name</param>
        /// <returns>returns extracted disk file</returns>
        public string InZipExtractFileToDisk(string rootPath, string zipFileName) {

            // check if open
            if (inZipFile == null)
                return null;

            // check root path
            if (string.IsNullOrEmpty(zipFileName))
                return null;

            // loop over all entries
            foreach (ZipEntry currentEntry in inZipFile) {

                // skip wrong
                if (currentEntry.Name != zipFileName)
                    continue;

                // only files
                if (currentEntry.IsFile)
                    return InZipExtractFileToDisk(rootPath, currentEntry);
                else
                    break;
            }

            // no file
            return null;

        }

        /// <summary>
        /// Extract one file by object zip entry from zip to path on disk.
        /// </summary>
        /// <param name="rootPath">output file root path</param>
        /// <param name="entry">extracted zipe entry</param>
        /// <returns>returns extracted disk file</returns>
        public string InZipExtractFileToDisk(string rootPath, ZipEntry entry) {

            // check if open
            if (inZipFile == null)
                return null;

            // check entry
            if (entry == null)
                return null;

            // check entry file
            if (!entry.IsFile)
                return null;

            // extraction base folder
            string baseFullPath = Path.GetFullPath(rootPath.Length == 0 ? "." : rootPath.Replace("/", "\\"));
            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFullPath += Path.DirectorySeparatorChar;

            // zip path
            string targetRelativePath = entry.Name;
            string targetFileName = entry.Name;

            // extract path
            if (targetRelativePath.Contains("/")) {
                targetRelativePath = targetRelativePath.Substring(0, targetRelativePath.LastIndexOf("/"));
                rootPath = Path.Combine(rootPath, targetRelativePath);
                targetFileName = targetFileName.Substring(targetFileName.LastIndexOf("/") + 1);
            }

            // save path
            rootPath = rootPath.Replace("/", "\\");

            // full file name path
            targetFileName = Path.Combine(rootPath, targetFileName);

            // target must stay inside the extraction base folder
            if (!Path.GetFullPath(targetFileName).StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                return null;

            if (!DiskUtils.DirectoryExists(rootPath))
                DiskUtils.DirectoryCreate(rootPath);

            // check if exists, delete before
            if (DiskUtils.FileExists(targetFileName))
                DiskUtils.FileDelete(targetFileName);

            // buffer
            using (Stream zipStream = inZipFile.GetInputStream(entry)) {

                // open filestream to create filw
                using (FileStream fileStream = System.IO.File.OpenWrite(targetFileName)) {

                    zipStream.CopyTo(fileStream);
                    fileStream.Flush();
                    fileStream.Close();

                }
            }

            // return ok
            return targetFileName;

        }

        /// <summary>
        /// Extract one file to stream by file name from zip.
        /// </summary>
        /// <param name="zipFileName">zip file name</param>
        /// <returns>returns stream of exctracted file</returns>
        public MemoryStream InZipExtractFileToStream(string zipFileName) {

            // check if open
            if (inZipFile == null)
                return null;

            // check root path
            if (string.IsNullOrEmpty(zipFileName))
                return null;

            // loop over all entries
            foreach (ZipEntry currentEntry in inZipFile) {

                // skip wrong
                if (currentEntry.Name != zipFileName)
                    continue;

                // only files
                if (currentEntry.IsFile)
                    return InZipExtractFileToStream(currentEntry);
                else
                    break;
            }

            // no file
            return null;

        }

        /// <summary>
        /// Extract one file by object zip entry from zip.
        /// </summary>
        /// <param name="entry">extracted zipe entry</param>
        /// <returns>returns extracted disk file</returns>
        public MemoryStream InZipExtractFileToStream(ZipEntry entry) {

            // check if open
            if (inZipFile == null)
                return null;

            // check entry
            if (entry == null)
                return null;

            MemoryStream returnedFile = null;

            // buffer
            using (Stream zipStream = inZipFile.GetInputStream(entry)) {

                // memory stream
                returnedFile = new MemoryStream();

                zipStream.CopyTo(returnedFile);
                returnedFile.Position = 0;

            }

            // return ok
            return returnedFile;

        }

        /// <summary>
        /// Close extracted zip file
        /// </summary>
        /// <returns>true ok, false error</returns>
        public bool InZipClose() {

            // if not open
            if (inZipFile == null)
                return true;

            // close zip
            inZipFile.Close();
            inZipFile = null;

            // return ok
            return true;

        }

    }

}
