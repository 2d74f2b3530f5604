/*
 * Splits a file system item's direct children by type, returning its folders or its files as new
 * lists; both public methods hand off to one private filter that scans Items once per call.
 */
namespace TalmeRex {
    using System.Collections.Generic;

    public static class FileSystemDataModelExtensionMethods {

        public static List<FileSystemItemDataModel> Folders(this FileSystemItemDataModel item) {
            return item.ItemsOfType(FileSystemItemType.Folder);
        }

        public static List<FileSystemItemDataModel> Files(this FileSystemItemDataModel item) {
            return item.ItemsOfType(FileSystemItemType.File);
        }

        private static List<FileSystemItemDataModel> ItemsOfType(this FileSystemItemDataModel item, FileSystemItemType type) {
            var items = new List<FileSystemItemDataModel>();
            // Only direct children are checked, not deeper levels, and Items must not be null
            // here.
            foreach (var i in item.Items) {
                if (i.Type == type) {
                    items.Add(i);
                }
            }
            return items;
        }
    }
}
