using System;
using System.Linq;
using System.IO;
using System.IO.Packaging;
using System.Net.Mime;

namespace TALLENEX.Applications.StruWalker.Controls.Importers
{
    public class GTCToGTCX
    {
        private const string DocumentRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";

        public GTCToGTCX()
        {}

        #region Zip And Unzip MonCollab Package
        /// <summary>
        /// Copy the Stream
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private void CopyStream(Stream source, Stream target)
        {
            const int bufSize = 0x1000;
            byte[] buf = new byte[bufSize];
            int bytesRead = 0;
            // Copies in 4096-byte chunks until Read returns 0. Neither stream is rewound or closed
            // here.
            while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
                target.Write(buf, 0, bytesRead);
        }

        /// <summary>
        /// Create a new Package Based on the document and its references
        /// </summary>
        /// <param name="documentPath"></param>
        /// <param name="GTCFileName"></param>
        /// <param name="IDs"></param>
        /// <param name="FullPaths"></param>
        /// <param name="GTCFolder"></param>
        /// <param name="FolderReference"></param>
        public void CreatePackage(string documentPath,
                                     string GTCFileName,
                                    string[] IDs, string[] FullPaths,
                                    string GTCFolder, string[] FolderReference)
        {
            string[] strFullPath = FullPaths;
            string PackPath = GTCFileName;

            // These relationship types can be cusomt types defined on the document scem
            string DocumentRelType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
            string ReferenceRelType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
            // Create the Package
            // If it already exist, the application will overwrite it.
            Uri uriDoc = new Uri("/" + GTCFolder + "/" + Path.GetFileName(documentPath), UriKind.Relative);
            // The content type is "data/" plus the extension without its dot: "model.gtc" gives
            // "data/gtc".
            string strClassType = "data/" + GetFileExtentionName(documentPath);
            // FileMode.Create replaces any existing package at this path.
            Package package = Package.Open(PackPath, FileMode.Create);
            using (package)
            {
                // Add the document part, This part will be the starting point
                PackagePart docPart = package.CreatePart(uriDoc, strClassType);

                // Copy the data to the Document Part
                using (FileStream fileStream = new FileStream(documentPath, FileMode.Open, FileAccess.Read))
                {
                    CopyStream(fileStream, docPart.GetStream());
                }

                // Add the Document Part to the Pacag Relationship
                package.CreateRelationship(docPart.Uri, TargetMode.Internal, DocumentRelType);

                // The index pairs FullPaths[i] with FolderReference[i] and IDs[i], so both arrays
                // need at least as many entries as FullPaths.
                int index = 0;
                foreach (string sPath in strFullPath)
                {
                    string strFileName = string.Empty;
                    string PartPath = FolderReference[index];
                    // A backslash folder reference becomes the part path: "Refs\a.xml" gives
                    // "/Refs/a.xml".
                    string[] PartPathArr = PartPath.Split(new char[] { '\\' });
                    if (PartPathArr.Length == 0)
                        strFileName = "References/" + Path.GetFileName(sPath);
                    else
                    {
                        strFileName = PartPathArr[0];
                        for (int i = 1; i < PartPathArr.Length; i++)
                        {
                            strFileName = strFileName + "/" + PartPathArr[i];
                        }
                    }

                    Uri Reference = new Uri("/" + strFileName, UriKind.Relative);

                    // Create the Part for the reference
                    PackagePart partRef = package.CreatePart(Reference, MediaTypeNames.Text.Xml);

                    // Copy the Data to the reference Part
                    using (FileStream fileStream = new FileStream(sPath, FileMode.Open, FileAccess.Read))
                    {
                        CopyStream(fileStream, partRef.GetStream());
                    }

                    // Add a realtionship from the reference part
                    // Notice the effect of this, we can only open the saved package from this 
                    // application. Other applications can only open this part but they will not 
                    // know about the other related parts.
                    docPart.CreateRelationship(partRef.Uri, TargetMode.Internal, ReferenceRelType, IDs[index++]);
                }

            }
        }


        public void ExtractGTCFile(string packagePath, out string strGTCFileName)
        {
            string strTempFolder = Path.GetTempPath();

            // Extract the temp zip file
            using (FileStream zipToOpen = new FileStream(packagePath, FileMode.Open))
            {
                UnzipGTCFileFromStream(zipToOpen, strTempFolder);
            }


            // copy the unzipped files into storage folder
            // notes: apply for standard package only
            // will not copy files if the article format is not desired
            Package package = Package.Open(packagePath, FileMode.Open, FileAccess.Read);
            using (package)
            {
                PackagePart documentPart = GetDocumentPart(package);
                // The returned name uses the same last URI segment, so it points at the file
                // UnzipGTCFileFromStream just wrote.
                strGTCFileName = Path.Combine(strTempFolder, Path.GetFileName(documentPart.Uri.ToString()));
            }
        }

        public void ExtractWholePackage(string packagePath, string tofolder)
        {
            // The destination is emptied first, so files from a previous extraction do not remain
            // beside the new ones.
            ClearFolderAndSubFolders(tofolder);

            string[] pathArr = null;

            string strTempFolder = Path.GetTempPath();

            // Extract the temp zip file
            Unzip(packagePath, strTempFolder, out pathArr);


            // copy the unzipped files into storage folder
            // notes: apply for standard package only
            // will not copy files if the article format is not desired
            Package package = Package.Open(packagePath, FileMode.Open, FileAccess.Read);
            using (package)
            {
                PackagePart documentPart = GetDocumentPart(package);
                // save gta file
                foreach (var documentRelationship in documentPart.GetRelationships())
                {
                    string ContentFileName = Path.GetFileName(documentRelationship.TargetUri.ToString());

                    string FromFileName = GetTempPartPath(strTempFolder, PackUriHelper.ResolvePartUri(documentRelationship.SourceUri, documentRelationship.TargetUri));

                    // store gta file
                    // save ncr files, create new folder base on Ref
                    string ToFileName = Path.Combine(tofolder + documentRelationship.Id, ContentFileName);
                    if (!Directory.Exists(tofolder + documentRelationship.Id))
                    {
                        Directory.CreateDirectory(tofolder + documentRelationship.Id);
                    }

                    // An existing file at the destination is overwritten.
                    File.Copy(FromFileName, ToFileName, true);
                }
            }
            // delete all unziped files
            foreach (string path in pathArr)
            {
                File.Delete(path);
            }
        }

        public void ExtractPackage(string packagePath, string NCID, string sPathName)
        {
            string[] pathArr = null;

            string strTempFolder = Path.GetTempPath();

            // Extract the temp zip file
            Unzip(packagePath, strTempFolder, out pathArr);


            // copy the unzipped files into storage folder
            // notes: apply for standard package only
            // will not copy files if the article format is not desired
            Package package = Package.Open(packagePath, FileMode.Open, FileAccess.Read);
            using (package)
            {
                PackagePart documentPart = GetDocumentPart(package);
                // save relationship files; folder name are Relationship ID
                foreach (var documentRelationship in documentPart.GetRelationships())
                {
                    string strID = documentRelationship.Id;

                    // find the associated NCR
                    if (strID != NCID) continue;

                    string ContentFileName = Path.GetFileName(documentRelationship.TargetUri.ToString());

                    string ToFileName = Path.Combine( sPathName, ContentFileName);

                    if (!Directory.Exists(sPathName))
                    {
                        Directory.CreateDirectory(sPathName);
                    }

                    string FromFileName = GetTempPartPath(strTempFolder, PackUriHelper.ResolvePartUri(documentRelationship.SourceUri, documentRelationship.TargetUri));
                    File.Copy(FromFileName, ToFileName, true);
                    break;
                }
                
            }
            // delete all unziped files
            foreach (string path in pathArr)
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Gets the document part: the target of the package's document relationship.
        /// </summary>
        /// <param name="package">the package</param>
        /// <returns>the document part</returns>
        private static PackagePart GetDocumentPart(Package package)
        {
            // First() throws InvalidOperationException when the package has no document
            // relationship.
            PackageRelationship relationship = package.GetRelationshipsByType(DocumentRelationshipType).First();
            return package.GetPart(PackUriHelper.ResolvePartUri(relationship.SourceUri, relationship.TargetUri));
        }

        private string GetFileExtentionName(string path)
        {
            string ext = Path.GetExtension(path);
            // The leading dot is removed, so ".gtc" becomes "gtc". A path with no extension
            // returns an empty string.
            if(!string.IsNullOrWhiteSpace(ext) && ext.StartsWith(".") )
            {
                ext = ext.Substring(1);
            }

            return ext;

        }
        private void Unzip(string zipPath, string baseFolder,out string[] pathArr)
        {
            // Extract the temp zip file
            using (FileStream zipToOpen = new FileStream(zipPath, FileMode.Open))
            {
                UnzipFilesFromStream(zipToOpen, baseFolder, out pathArr);
            }
        }

        private void UnzipFilesFromStream(Stream source, string baseFolder, out string[] pathArr)
        {
            if (!Directory.Exists(baseFolder))
                Directory.CreateDirectory(baseFolder);
            Package package = Package.Open(source, FileMode.Open);
            using (package)
            {
                int index = 0;
                // The array is sized from the part count. A part that fails to write still has its
                // path recorded, and File.Delete on a missing file does not throw, so cleanup
                // still works.
                pathArr = new string[package.GetParts().Count()];
                foreach (PackagePart p in package.GetParts())
                {
                    string path = GetTempPartPath(baseFolder, p.Uri);
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        using (Stream s = p.GetStream())
                        {
                            using (FileStream fileStream = new FileStream(path, FileMode.Create))
                            {
                                CopyStream(s, fileStream);
                            }
                        }
                    }
                    catch (Exception e)
                    { }
                    pathArr[index++] = path;
                }
            }
        }

        private static string GetTempPartPath(string baseFolder, Uri partUri)
        {
            // The part URI maps to a file under baseFolder: "/Refs/a.xml" gives
            // baseFolder\Refs\a.xml. Unzip and the extract methods both rely on this same mapping.
            string[] arr = partUri.ToString().Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return Path.Combine(baseFolder, Path.Combine(arr));
        }

        private void UnzipGTCFileFromStream(Stream source, string baseFolder)
        {
            if (!Directory.Exists(baseFolder))
                Directory.CreateDirectory(baseFolder);
            Package package = Package.Open(source, FileMode.Open);
            using (package)
            {
                PackagePart p = GetDocumentPart(package);
                string[] arr = p.Uri.ToString().Split(new char[] { '/' });
                // Only the last URI segment is kept, so the document is written to the temp folder
                // root whatever folder its part URI names.
                string path = Path.Combine(baseFolder, arr[arr.Length - 1]);
                try
                {
                    using (Stream s = p.GetStream())
                    {
                        using (FileStream fileStream = new FileStream(path, FileMode.Create))
                        {
                            CopyStream(s, fileStream);
                        }
                    }
                }
                catch (Exception e)
                { }
            }
        }

        private bool ClearFolderAndSubFolders(string folder)
        {
            // Only a folder whose path contains the common application data subfolder built here
            // is cleared. Otherwise it returns false and deletes nothing. Subfolders pass the same
            // substring test because they share the prefix.
            if (!folder.Contains(Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                            "BrivoRix Ltd", "BIMReview")))
                return false;
            string[] dirs = Directory.GetDirectories(folder);
            string[] files = Directory.GetFiles(folder);
            for (int i = 0; i < files.Count(); i++)
            {
                try
                {
                    File.Delete(files[i]);
                }
                catch
                { }
            }
            for (int i = 0; i < dirs.Count(); i++)
            {
                ClearFolderAndSubFolders(dirs[i]);
            }
            try
            {
                // This delete is not recursive, so it only succeeds once the files and subfolders
                // above are gone. Failures are ignored and true is still returned.
                Directory.Delete(folder);
            }
            catch
            { }
            return true;
        }
        #endregion Zip And Unzip MonCollab Package
    }
}
