using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TalmeRex {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example", TypeName="TTWordDocumentResponse")]
    [System.Xml.Serialization.XmlRootAttribute("TTWordDocumentResponse", Namespace="http://vendor.example", IsNullable=true)]
    public class TTWordDocumentResponse : System.ComponentModel.INotifyPropertyChanged {
        
        /// <remarks/>
        private string requestRelativePath;
        
        /// <remarks/>
        private string responseRelativePath;
        
        /// <remarks/>
        private TTWordSaveFormat saveFormat;
        
        /// <remarks/>
        private byte[] content;
        
        public TTWordDocumentResponse() {
        }
        
        public TTWordDocumentResponse(string requestRelativePath, string responseRelativePath, TTWordSaveFormat saveFormat, byte[] content) {
            this.requestRelativePath = requestRelativePath;
            this.responseRelativePath = responseRelativePath;
            this.saveFormat = saveFormat;
            this.content = content;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RequestRelativePath")]
        public string RequestRelativePath {
            get {
                return this.requestRelativePath;
            }
            set {
                if ((this.requestRelativePath != value)) {
                    this.requestRelativePath = value;
                    this.RaisePropertyChanged("RequestRelativePath");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ResponseRelativePath")]
        public string ResponseRelativePath {
            get {
                return this.responseRelativePath;
            }
            set {
                if ((this.responseRelativePath != value)) {
                    this.responseRelativePath = value;
                    this.RaisePropertyChanged("ResponseRelativePath");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SaveFormat")]
        public TTWordSaveFormat SaveFormat {
            get {
                return this.saveFormat;
            }
            set {
                if ((this.saveFormat != value)) {
                    this.saveFormat = value;
                    this.RaisePropertyChanged("SaveFormat");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="base64Binary", AttributeName="Content")]
        public byte[] Content {
            get {
                return this.content;
            }
            set {
                if ((this.content != value)) {
                    this.content = value;
                    this.RaisePropertyChanged("Content");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changed = PropertyChanged;
            if ((changed != null)) {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
