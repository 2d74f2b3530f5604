namespace TalmeRex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Threading;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://vendor.example", TypeName = "TTServerResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://vendor.example", ElementName = "TTServerResponse", IsNullable = false)]
    [System.ComponentModel.TypeConverterAttribute( typeof(ExpandableObjectConverter) )]
    public class TTServerResponse : System.ComponentModel.INotifyPropertyChanged
    {
        private TTServerDataModel item;
        private List<TTWordDocumentResponse> documents;
        private TTServerRequestType type;
        private System.ComponentModel.PropertyChangedEventHandler p;

        public TTServerResponse()
        {
        }

        public TTServerResponse( TTServerDataModel item, List<TTWordDocumentResponse> documents, TTServerRequestType type )
        {
            this.item = item;
            this.documents = documents;
            this.type = type;
        }

        [System.Xml.Serialization.XmlElementAttribute( Order = 0, ElementName = "Item" )]
        public TTServerDataModel Item
        {
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException( "Item" );
                }

                if ((object)item != (object)value)
                {
                    item = value;
                    RaisePropertyChanged( "Item" );
                }
            }

            get
            {
                return item;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute( Order = 1, ElementName = "Documents" )]
        [System.Xml.Serialization.XmlArrayItemAttribute("Document", IsNullable = false)]
        public List<TTWordDocumentResponse> Documents
        {
            set
            {
                if (documents != value)
                {
                    documents = value;
                    RaisePropertyChanged( "Documents" );
                }
            }

            get
            {
                return documents;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Type")]
        public TTServerRequestType Type
        {
            set
            {
                if (type != value)
                {
                    type = value;
                    RaisePropertyChanged( "Type" );
                }
            }

            get
            {
                return type;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler property_changed_event_handler = p;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = property_changed_event_handler;
                    property_changed_event_handler = Interlocked.CompareExchange<PropertyChangedEventHandler>( ref p, (PropertyChangedEventHandler)Delegate.Combine( comparand, value ), comparand );
                }
                while ((object)property_changed_event_handler != (object)comparand);
            }
            remove
            {
                PropertyChangedEventHandler property_changed_event_handler = p;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = property_changed_event_handler;
                    property_changed_event_handler = Interlocked.CompareExchange<PropertyChangedEventHandler>( ref p, (PropertyChangedEventHandler)Delegate.Remove( comparand, value ), comparand );
                }
                while ((object)property_changed_event_handler != (object)comparand);
            }
        }
        protected void RaisePropertyChanged( string propertyName )
        {
            PropertyChangedEventHandler p = this.p;
            if (p != null)
                p( this, new PropertyChangedEventArgs( propertyName ) );
        }

    }
}
