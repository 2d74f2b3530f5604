/*
 * Holds models for Word document work: a file size and write-time snapshot, mail merge field names
 * and mappings, culture settings, and a cached TTServerDataModel read from XML.
 * PridalinTTServerModel records the file's size and last-write time and then deserializes its
 * text. The factory caches one model per path in a concurrent dictionary and replaces an entry
 * when its IsDirty reports that the file has changed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using TalmeRex;


namespace MelvoRix.Word
    {
    /// <summary>
    /// The copy constructor copies the stamp without touching the disk, so IsDirty on a copy still
    /// compares against the source's original snapshot.
    /// </summary>
    internal class PridalinFileInfo
        {
        public string Path { get; private set; }
        public DateTime LastWriteTime { get; private set; }
        public long Length { get; private set; }

        public PridalinFileInfo(string path)
            {
            Path = path;       
            var file = new FileInfo(Path);
            LastWriteTime = file.LastWriteTime;
            Length = file.Length;
            }

        public PridalinFileInfo(PridalinFileInfo src)
            {
            Path = src.Path;       
            LastWriteTime = src.LastWriteTime;
            Length = src.Length;
            }

        public bool IsDirty
            {
            get
                {
                var file = new FileInfo(Path);

                if (file.Length != Length || file.LastWriteTime != LastWriteTime)
                    return true;

                return false;
                }
            }
        }

    public class PridalinWordDBField 
        {
        public string FieldName { get; set; }
        
        public PridalinWordDBField(string fieldName)
            {
            FieldName = fieldName;
            }
        
        public PridalinWordDBField(PridalinWordDBField sourceField)
            {
            FieldName = sourceField.FieldName;
            }
        }

    public class PridalinWordDocumentCultureSettings 
        {
        public string                            CultureCode      { get; set; }
        public TTDataLanguageTypesEnum DataLanguageType { get; set; }
        }

    public class PridalinDocumentMailMergeFields
        {
        public string[] DocumentFieldsNames { get; set; }
        public Dictionary<string, string> FieldsDataSourceMapping { get; set; }
        }

    internal class PridalinTTServerModel
        {
        public string Path { get; private set; }
        public DateTime LastWriteTime { get; private set; }
        public long Length { get; private set; }
        public TTServerDataModel TTServerRoot { get; private set; }

        public PridalinTTServerModel(string ttServerPath)
        {
            Path = ttServerPath;

            // The stamp is taken before the file text is read, so a write between the two steps
            // makes IsDirty return true later.
            var file = new FileInfo(Path);
            LastWriteTime = file.LastWriteTime;
            Length = file.Length;

            TTServerRoot = DeSerializeObjectFromXmlString<TTServerDataModel>(File.ReadAllText(ttServerPath));
        }

        public bool IsDirty
        {
            get
            {
                var file = new FileInfo(Path);

                if (file.Length != Length || file.LastWriteTime != LastWriteTime)
                    return true;

                return false;                
            }
        }

        /// <summary>
        /// A new XmlSerializer is built on each call; XML that does not match T makes Deserialize
        /// throw and no model is created.
        /// </summary>
        private T DeSerializeObjectFromXmlString<T>(string xmlString)
        {
            T rv;

            XmlSerializer xs = new XmlSerializer(typeof(T));
            // A StringReader takes a String as input                                                                                                                                                                       
            using (StringReader sr = new StringReader(xmlString))
            {
                // de-serialize the Object                                                                                                                                                                                
                rv = (T)xs.Deserialize(sr);
                sr.Close();
            }

            xs = null;

            return rv;
        }
    }

    internal class PridalinTTServerModelFactory
        {
        private static ConcurrentDictionary<string, PridalinTTServerModel> _models = new ConcurrentDictionary<string, PridalinTTServerModel>();

        /// <summary>
        /// There are three cases. An uncached path leaves model null, so it is loaded and added. A
        /// cached, unchanged path returns the same shared instance without reloading. A cached path
        /// whose file changed is reloaded, and AddOrUpdate replaces the old entry with the new
        /// model.
        /// </summary>
        public static PridalinTTServerModel GetTTServerModel(string ttServerPathPath)
            {
            bool needsReload = false;
            PridalinTTServerModel model = null;

            if (_models.TryGetValue(ttServerPathPath, out model))
                needsReload = model.IsDirty;
            if (needsReload || model == null)
                {
                model = new PridalinTTServerModel(ttServerPathPath);
                _models.AddOrUpdate(ttServerPathPath, model, (key, oldValue) => model);
                }

            return model;
            }

        /// <summary>
        /// A path that was never loaded counts as dirty; a cached path is checked against the disk,
        /// and neither case loads or changes the cache.
        /// </summary>
        public static bool IsDirty(string ttServerPathPath)
            {
            var returnValue = false;
            PridalinTTServerModel model = null;

            if(_models.TryGetValue(ttServerPathPath, out model))
                returnValue = model.IsDirty;
            else
                returnValue = true;

            return returnValue;
            }
        }
    }
