using System;
using System.Collections.Generic;

using LanvoRo;
using TalmeRex;
using System.IO;

namespace MelvoRix.Word
{
	/// <summary>
	/// Eksportējamā MS Word dokumenta parametri
	/// </summary>
    public class PridalinWordDocumentParams
    {
        /// <summary>
        /// iekļauj šī paša modeļa citus šablonus un tipus kā PridalinTemplates un PridalinTypes
        /// </summary>
        string _relationalModelBasePath;
        /// <summary>
        /// User
        /// </summary>
        string _userName;
        /// <summary>
        /// UserCode
        /// </summary>
        string _userCode;
        /// <summary>
        /// Culture Settings
        /// </summary>
        private PridalinWordDocumentCultureSettings _cultureSettings = null;
        /// <summary>
        /// Dokumenta galamērķa tips
        /// </summary>
        private PridalinWordDestinationType _destinationType = PridalinWordDestinationType.Winpass;
        /// <summary>
        /// Printeris
        /// </summary>
        private PridalinWordPrinterSettings _printerSettings = new PridalinWordPrinterSettings();

		/// <summary>
		/// Type of word document destination.
		/// </summary>
        public PridalinWordDestinationType DestinationType
        {
			// Defaults to Winpass unless set.
			get { return _destinationType; }
			set { _destinationType = value; }
		}

		/// <summary>
		/// Word dokumenta ievades ceļš
		/// </summary>
		private string _inputFilePath;
		/// <summary>
		/// Word dokumenta ievades ceļš.
		/// </summary>
		public string InputFilePath
		{
			get { return _inputFilePath; }
			set { _inputFilePath = value; }
		}

        private string _docOutputFilePath;
        /// <summary>
        /// Word (doc) izejas faila ceļš
        /// </summary>
        public string DocOutputFilePath
        {
            get { return _docOutputFilePath; }
            set
            {
                // The PDF path is derived from this value on every read, so changing it also moves
                // the PDF output.
                _docOutputFilePath = value;

            }
        }

        /// <summary>
        /// Word (pdf) OutputFilePath.
        /// Tiek automātiski uzģenerēts no DocOutputFilePath.
        /// </summary>
        public string PdfOutputFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(DocOutputFilePath))
                {
                    // This getter has a side effect. With no output path set, it assigns a temp
                    // file name plus ".doc", and Path.GetTempFileName also creates an empty file
                    // on disk. Later reads then return the same path.
                    DocOutputFilePath = Path.GetTempFileName() + ".doc";
                }

                // The path is the Word output path with its extension swapped. For example,
                // "C:\out\report.docx" gives "C:\out\report.pdf". A temp path "x.tmp.doc" gives
                // "x.tmp.pdf".
                return Path.Combine(Path.GetDirectoryName(DocOutputFilePath), Path.GetFileNameWithoutExtension(DocOutputFilePath) +".pdf");
            }
            
        }


		/// <summary>
		/// Defaults to false.
		/// </summary>
		private bool _replaceOutputFileIfExists = false;
		/// <summary>
		/// Vai esošo izejas failu aizvietot ar jauno, ja esošais eksistē
		/// </summary>
		public bool ReplaceOutputFileIfExists
		{
			get { return _replaceOutputFileIfExists; }
			set { _replaceOutputFileIfExists = value; }
		}


		private DBDatabase _database;
		/// <summary>
		/// Datubāzes savienojuma objekts
		/// </summary>
		public DBDatabase Database
		{
			// Stays null until assigned.
			get { return _database; }
			set { _database = value; }
		}


		/// <summary>
		/// Šablona mainīgo vērtību kolekcija.
		/// </summary>
		private Dictionary<TTQueryParameterType, object> _paramsValues;
		/// <summary>
		/// Šablona mainīgo vērtību kolekcija.
		/// </summary>
		public Dictionary<TTQueryParameterType, object> ParamsValues
		{
			// Stays null until assigned; the constructor does not create a dictionary.
			get { return _paramsValues; }
			set { _paramsValues = value; }
		}


		bool _pdfEmbedFonts = false;
		/// <summary>
		/// Norāda, vai PDF dokumentā iegult fontus.
		/// </summary>
		public bool PdfEmbedFonts
		{
			get { return _pdfEmbedFonts; }
			set { _pdfEmbedFonts = value; }
		}

		/// <summary>
		/// Eksportēšanas formāts
		/// </summary>
        PridalinWordSaveFormat _saveFormat = PridalinWordSaveFormat.WORD;
		/// <summary>
		/// Eksportēšanas formāts
		/// </summary>
		public PridalinWordSaveFormat SaveFormat
		{
			// Defaults to WORD, so no PDF is produced unless the format is changed.
			get { return _saveFormat; }
			set { _saveFormat = value; }
		}




		/// <summary>
		/// Pazīme, kas norāda vai Mergefield nepastāvēšanas gadījumā jāturpina apstrāde.
		/// </summary>
		bool _ignoreMissingMergeFields = false;
		/// <summary>
		/// Vai Mergefield nepastāvēšanas gadījumā jāturpina apstrāde. Un nav jāsvacē izņēmums
		/// </summary>
		public bool IgnoreMissingMergeFields
		{
			// Defaults to false.
			get { return _ignoreMissingMergeFields; }
			set { _ignoreMissingMergeFields = value; }
		}


		/// <summary>
		/// Pazīme, kas norāda vai TTQuery nepastāvēšanas gadījumā jāturpina apstrāde.
		/// </summary>
		bool _ignoreMissingTTQueries = false;
		/// <summary>
		/// Vai TTQuery nepastāvēšanas gadījumā jāturpina apstrāde. Un nav jāsvacē izņēmums
		/// </summary>
		public bool IgnoreMissingTTQueries
		{
			// Defaults to false.
			get { return _ignoreMissingTTQueries; }
			set { _ignoreMissingTTQueries = value; }
		}





		/// <summary>
		/// Printera iestatījumi 
		/// </summary>
		public PridalinWordPrinterSettings PrinterSettings
		{
			// There is no setter, so the instance created at field initialisation is the only one.
			// Callers change its properties instead.
			get { return _printerSettings; }
		}




		/// <summary>
		/// iekļauj šī paša modeļa citus šablonus un tipus kā PridalinTemplates un PridalinTypes
		/// </summary>
		public string RelationalModelBasePath
		{
			get { return _relationalModelBasePath; }
			set { _relationalModelBasePath = value; }
		}

		/// <summary>
		/// User.
		/// </summary>
		public string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		/// <summary>
		/// UserCode.
		/// </summary>
		public string UserCode
		{
			get { return _userCode; }
			set { _userCode = value; }
		}

        /// <summary>
        /// Culture Settings
        /// </summary>
        public PridalinWordDocumentCultureSettings CultureSettings
        {
            get { return _cultureSettings; }
            private set { _cultureSettings = value; }
        }



        public PridalinWordDocumentParams()
        {
            // Culture defaults to "en-US" with data language NA. Because the setter is private,
            // callers adjust the properties of this object rather than replace it.
            this.CultureSettings = new PridalinWordDocumentCultureSettings() { CultureCode = "en-US", DataLanguageType = TTDataLanguageTypesEnum.NA };
        }

        /// <summary>
        /// Word dokumenta galamērķa tips
        /// </summary>
        public enum PridalinWordDestinationType
        {
			/// <summary>
			/// Winpass galamērķis.
			/// </summary>
			Winpass,

			/// <summary>
			/// Crystal galamērķis.
			/// </summary>
            Crystal,

			/// <summary>
			/// Datubāzes galamērķis.
			/// </summary>
            Database
        }

        /// <summary>
        /// Word failu eksportēšanas formāti.
        /// </summary>
        public enum PridalinWordSaveFormat
        {
            /// <summary>
            /// Save the Word .doc - or .docx document.
            /// </summary>
            WORD,

            /// <summary>
            /// Save the PDF document.
            /// </summary>
            PDF,

            /// <summary>
            /// Save both the Word and the PDF document.
            /// </summary>
            WordAndPdf,
        }
    }
}
