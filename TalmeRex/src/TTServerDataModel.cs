using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace TalmeRex {
    public partial class TTServerDataModel {
        
        /// <summary>
        /// Writes the model to fileName as XML in the given encoding, replacing the file if it
        /// exists; with createDirectory the file's folder is created first when missing.
        /// </summary>
        public void SaveToXMLFile(string fileName, Encoding encoding, bool createDirectory) {
            if (createDirectory) {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            }
            using (StreamWriter writer = new StreamWriter(fileName, false, encoding)) {
                new XmlSerializer(typeof(TTServerDataModel)).Serialize(writer, this);
            }
        }
    }
}
