/*
 * Business object that saves, reads and lists files below a base folder chosen by the request's
 * BasePathType. Execute turns the command's XML parameter into a request. FileSystemRequest
 * resolves the base folder into _basePath and dispatches to RequestSave or RequestGet, and Execute
 * wraps the result as the XML object of an AisBOResult. Client paths are checked with
 * IsInsideBasePath before a file is written or read, and listings build a tree of item models by
 * recursing through GetFolderContent. Every helper reads _basePath, so each must run only after
 * FileSystemRequest has set it for the current request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LanvoRo;
using TalmeRex;

namespace QuateNo.FileSystem
{
    public class BOFileSystem : IAisBusinessObject
    {
        /// <summary>
        /// Set at the start of each request; helpers combine, check and trim paths against it.
        /// </summary>
        private string _basePath = null;

        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            FileSystemRequestDataModel request = cmd.GetXmlParamAsObj<FileSystemRequestDataModel>();

            FileSystemResponseDataModel wrapperResponse = FileSystemRequest(request);
            AisBOResult boResult = new AisBOResult() { XmlObject = wrapperResponse };
            return boResult;
        }

        /// <summary>
        /// Performs no checks; validation happens inside the save and get handlers.
        /// </summary>
        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
        }

        private FileSystemResponseDataModel FileSystemRequest(FileSystemRequestDataModel request)
        {
            FileSystemResponseDataModel response = null;
            _basePath = RessourcesFactory.GetBasePath(request.BasePathType);

            // Get and Browse share RequestGet, which loads file content only for Get. An operation
            // that matches no case returns null.
            switch (request.OperationType)
            {
                case FileSystemOperationType.Save:
                    response = RequestSave(request);
                    break;

                case FileSystemOperationType.Get:
                case FileSystemOperationType.Browse:
                    response = RequestGet(request);
                    break;
            }

            return response;
        }

        private FileSystemResponseDataModel RequestSave(FileSystemRequestDataModel request)
        {
            FileSystemResponseDataModel response = new FileSystemResponseDataModel();

            // A null or empty RelativePath writes nothing and returns an empty response without
            // error.
            if (!string.IsNullOrEmpty(request.RelativePath))
            {
                string filePath = Path.Combine(_basePath, request.RelativePath);
                // Passing false means the base folder itself is not accepted as a file target.
                if (!IsInsideBasePath(filePath, false))
                    throw new PridalinException(LanvoRoErrorTypesEnum.InvalidInputParameters, "INVALID_RELATIVE_PATH", "The relative path must point inside the base folder");
                
                string folderPath = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(folderPath))
                {
                    // Missing intermediate folders are created before the write.
                    Directory.CreateDirectory(folderPath);
                }

                // An existing file is deleted and rewritten only when OverWrite is set; otherwise
                // the request fails with FILE_ALREADY_EXISTS.
                if (File.Exists(filePath))
                {
                    if (!request.OverWrite)
                        throw new PridalinException(LanvoRoErrorTypesEnum.InvalidInputParameters, "FILE_ALREADY_EXISTS", "File already exists, use parameter OverWrite");

                    File.Delete(filePath);
                }

                // Null content produces an empty file.
                File.WriteAllBytes(filePath, request.Content != null ? request.Content : new byte[]{});
            }

            return response;
        }

        private FileSystemResponseDataModel RequestGet(FileSystemRequestDataModel request)
        {
            FileSystemResponseDataModel response = new FileSystemResponseDataModel();
            
            bool getFileContent = request.OperationType == FileSystemOperationType.Get;

            // For a single file, a path outside the base folder or a missing file leaves Item null
            // and IsFound false, without raising an error.
            if (request.ItemsType == FileSystemItemType.File)
            {
                string filePath = Path.Combine(_basePath, request.RelativePath);
                if (IsInsideBasePath(filePath, false) && File.Exists(filePath))
                {
                    response.Item = GetFileItem(filePath, getFileContent);
                    response.IsFound = true;
                }
            }
            else
            {
                //relative path parameter can be empty or null to indicate root folder
                string folderPath = string.IsNullOrEmpty(request.RelativePath) ? _basePath : Path.Combine(_basePath, request.RelativePath);

                // Passing true accepts the base folder itself, so an empty path lists the root.
                if (IsInsideBasePath(folderPath, true) && Directory.Exists(folderPath))
                {
                    response.Item = GetFolderItem(folderPath);
                    GetFolderContent(request, response.Item);

                    // IsFound is set only when folders were requested. Any other non-file
                    // ItemsType still gets the listing, but IsFound stays false.
                    if (request.ItemsType == FileSystemItemType.Folder)
                        response.IsFound = true;
                }
            }

            response.BaseRelativePath = request.RelativePath;
            return response;
        }

        /// <summary>
        /// Both paths are made absolute and stripped of trailing separators, then compared ignoring
        /// case. An exact match returns allowBase. Otherwise the path must start with the root plus
        /// a separator: with base C:\data, C:\data\a.txt passes, while C:\data2\a.txt and
        /// C:\data\..\x fail, since GetFullPath collapses the dot segments first.
        /// </summary>
        private bool IsInsideBasePath(string path, bool allowBase)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(_basePath) ? "." : _basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (string.Equals(full, root, StringComparison.OrdinalIgnoreCase))
                return allowBase;
            return full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        private FileSystemItemDataModel GetFileItem(string filePath, bool getContent)
        {
            // Bytes are read only when getContent is true; otherwise Content stays null and only
            // metadata is returned.
            byte[] content = getContent ? File.ReadAllBytes(filePath) : null;

            FileInfo fi = new FileInfo(filePath);
            // RelativePath is the full path with the base folder text removed, so it keeps a
            // leading separator.
            FileSystemItemDataModel item = new FileSystemItemDataModel()
            {
                Content = content,
                Name = Path.GetFileName(filePath),
                RelativePath = filePath.Replace(_basePath, ""),
                Size = fi.Length,
                SizeSpecified = true,
                Type = FileSystemItemType.File,
                ModifiedDate = fi.LastWriteTime,
                ModifiedDateSpecified = true                
            };

            return item;
        }

        private FileSystemItemDataModel GetFolderItem(string folderPath)
        {
            // Folders report Size -1 and start with an empty Items list for GetFolderContent to
            // fill.
            FileSystemItemDataModel item = new FileSystemItemDataModel()
            {
                Content = null,
                Name = new DirectoryInfo(folderPath).Name,
                RelativePath = folderPath.Replace(_basePath, ""),
                Size = -1,
                Type = FileSystemItemType.Folder,
                Items = new List<FileSystemItemDataModel>()                
            };

            return item;
        }

        private void GetFolderContent(FileSystemRequestDataModel request, FileSystemItemDataModel parentItem)
        {
            // The relative path keeps a leading separator, which is dropped so that Path.Combine
            // keeps _basePath.
            string folderPath = Path.Combine(_basePath, parentItem.RelativePath.TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            
            // SearchPattern filters files at this level only; each subfolder reached below is
            // listed with the same pattern.
            string[] files = Directory.GetFiles(folderPath, request.SearchPattern, SearchOption.TopDirectoryOnly);

            foreach (string filePath in files)
            {                
                // Content is loaded for each listed file only under Get; Browse returns metadata
                // alone.
                FileSystemItemDataModel file = GetFileItem(filePath, request.OperationType == FileSystemOperationType.Get);
                parentItem.Items.Add(file);
            }

            if (request.Recursive)
            {
                // Subfolders are not filtered by SearchPattern, so each one appears even when it
                // holds no matching files.
                string[] folders = Directory.GetDirectories(folderPath, "*", SearchOption.TopDirectoryOnly);

                if (folders != null)
                {
                    foreach (string fPath in folders)
                    {                        
                        FileSystemItemDataModel folder = GetFolderItem(fPath);
                        parentItem.Items.Add(folder);

                        // Depth-first: each subfolder is filled completely before the next sibling
                        // is added.
                        GetFolderContent(request, folder);
                    }
                }
            }
        }
    }
}
