/*
 * Wraps an Aspose.Cells workbook loaded from a file, together with the file's size and last-write
 * time as they were when it was loaded, so callers can later tell whether the file on disk has
 * changed. The path constructor records that metadata and then loads the workbook with formulas
 * parsed on open. Clone builds a separate in-memory copy that carries the same metadata. IsDirty
 * compares the file's current metadata with the stored values.
 */
using Aspose.Cells;
using System;
using System.Diagnostics;
using System.IO;

namespace MelvoRix.Excel
{
    public class PridalinExcelWorkBook
    {
        private string _path;
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        private long _length;
        private long Length
        {
            get { return _length; }
            set { _length = value; }
        }

        private DateTime _lastWriteTime;
        private DateTime LastWriteTime
        {
            get { return _lastWriteTime; }
            set { _lastWriteTime = value; }
        }

        private Workbook _workBook;
        public Workbook WorkBook
        {
            get { return _workBook; }
            set { _workBook = value; }
        }

        /// <summary>
        /// Leaves the path, metadata and workbook at their defaults; Clone uses it and then fills
        /// every field itself.
        /// </summary>
        public PridalinExcelWorkBook()
            {
            }

        public PridalinExcelWorkBook(string path)
        {
            Path = path;

            // The size and time are read before the workbook loads, so if the file changes during
            // the load, the stored stamp is the older one and IsDirty reports true afterwards.
            var file = new FileInfo(Path);
            LastWriteTime = file.LastWriteTime;
            Length = file.Length;

            LoadOptions options = new LoadOptions();
            options.ParsingFormulaOnOpen = true;

            Stopwatch start = Stopwatch.StartNew();
            WorkBook = new Workbook(path,options);
            start.Stop();

            long totalms = start.ElapsedMilliseconds;
            }

        public PridalinExcelWorkBook Clone()
            {
            Stopwatch start = Stopwatch.StartNew();

            PridalinExcelWorkBook newWorkBook = new PridalinExcelWorkBook();
            newWorkBook.Path = this.Path;
            newWorkBook.Length = this.Length;
            newWorkBook.LastWriteTime = this.LastWriteTime;
            // The clone gets a new Workbook filled from this one rather than this one's reference,
            // so its sheets are a separate object from the source's.
            newWorkBook.WorkBook = new Workbook();
            newWorkBook.WorkBook.Copy(this.WorkBook);

            start.Stop();
            long totalms = start.ElapsedMilliseconds;

            return newWorkBook;
            }

        public bool IsDirty()
            {
            var file = new FileInfo(Path);

            // A change in either value counts, so a save that keeps the same byte length but
            // updates the write time still returns true; if the file is gone, FileInfo.Length
            // throws instead.
            if (file.Length != Length || file.LastWriteTime != LastWriteTime)
                return true;

            return false;
            }

        }
}
