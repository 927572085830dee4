using System.Collections.Generic;
using System.IO;

namespace si.renvilio.net.utils.disk
{
    /* Class: DiskUtils
     * 
     * Namespace: si.renvilio.net.utils.disk
     * 
     * Razredi za delo s sistemskimi diski.
     */
    public static class DiskUtils
    {
        /* Function: DirectoryExists
         * 
         * Preveri ali obstaja direktorij ki je podan s path
         * 
         * Return:
         * true - direktorij obstaja
         * false - direktorij ne obstaja, ali pa je prislo do IO exceptiona, ali napako pri dostopanju.
         */
        public static bool DirectoryExists(string path)
        {
            // Returns false rather than throwing on invalid paths or access failures.
            return System.IO.Directory.Exists(path);
        }

        /* Function: DirectoryCreate
         * 
         * Če direktorij ne obstaja ga kreira.
         *
         * Return:
         * true - direktorij ki je bil specificiran obstaja, ali pa je bil uspešno kreiran
         */
        public static bool DirectoryCreate(string path)
        {
            // CreateDirectory also creates missing parent folders; errors propagate to the caller
            // despite the always-true return.
            if (!DirectoryExists(path))
                System.IO.Directory.CreateDirectory(path);
            return true;
        }

        /* Function: DirectoryDelete
         * 
         * Preveri če direktorij obstaja, če obstaja ga skuša izbrisati z vsemi datotekami in podatki, ki se nahajajao v tej strukturi.
         *
         * Return:
         * true - direktorij je bil zbrisan ali pa ga ni bilo
         */
        public static bool DirectoryDelete(string path)
        {
            // Recursive delete of all files and subfolders; a read-only or locked file throws out
            // of this method.
            if (DirectoryExists(path))
                System.IO.Directory.Delete(path, true);
            return true;
        }

        /* Function: FileDelete
         * 
         * Izbriše datoteko ki se nahaja na lokaciji v path.
         */
        public static void FileDelete(string path)
        {
            // No existence check needed: File.Delete does nothing when the file is absent, but
            // throws if the folder is missing.
            System.IO.File.Delete(path);
        }

        /* Function: FileExists
         * 
         * Preveri ali datoteka obstaja.
         */
        public static bool FileExists(string path)
        {
            return System.IO.File.Exists(path);
        }

        /* Function: FileList
         * 
         * Prelista seznam datotek ki obstajajo v direktoriju na lokaciji path.
         * 
         * See Also:
         * FileUtils.FileList
         */
        public static IEnumerable<string> FileList(string path)
        {
            // Lazy enumeration of top-level files only; an invalid path throws on first use.
            return System.IO.Directory.EnumerateFiles(path);
        }
    }


}
