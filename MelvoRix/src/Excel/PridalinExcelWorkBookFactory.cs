/*
 * Keeps a process-wide cache of loaded workbooks keyed by path and hands callers clones.
 * GetWorkBook works under a lock: it loads the workbook when the path is uncached or when its file
 * has changed, and it stores the new load only when addToCache is set. Cloning happens outside the
 * lock, so a caller's edits never reach the cached copy.
 */
using System.Collections.Generic;

namespace MelvoRix.Excel
{
    public static class PridalinExcelWorkBookFactory
    {
        private static object _syncRoot = new object();
        private static Dictionary<string, PridalinExcelWorkBook> _workBooks = new Dictionary<string, PridalinExcelWorkBook>();

        public static PridalinExcelWorkBook GetWorkBook(string workBookPath, out bool workBookReloaded, bool addToCache = true)
        {
            PridalinExcelWorkBook workBook = null;
            bool  needReload = false;

            workBookReloaded = false;

            // The license is applied on every call, before any workbook can be loaded.
            var license = new Aspose.Cells.License();
            license.SetLicense("Aspose.Total.lic");

            lock (_syncRoot)
                {
                if (_workBooks.ContainsKey(workBookPath))
                    {
                    workBook = _workBooks[workBookPath];
                    if (workBook.IsDirty() == true)
                        {
                        // The stale entry is removed first so the Add below does not hit a
                        // duplicate key; with addToCache false the path then stays uncached.
                        _workBooks.Remove(workBookPath);
                        needReload = true;
                        workBookReloaded = true;
                        }
                    }
                else
                    {
                    needReload = true;
                    }

                if (needReload == true)
                    {
                    workBook = new PridalinExcelWorkBook(workBookPath);
                    if (addToCache == true)
                        {
                        _workBooks.Add(workBookPath, workBook);
                        }
                    }
                }

            // Every caller gets a clone, including one whose workbook was just loaded.
            PridalinExcelWorkBook workBookToReturn = workBook.Clone();
            return workBookToReturn;
        }
    }
}
