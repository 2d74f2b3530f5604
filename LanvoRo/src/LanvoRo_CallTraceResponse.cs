namespace LanvoRo
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DebuggerStepThrough, DataContract(Name = "LanvoRo_CallTraceResponse", Namespace = "http://LanvoRo")]
    public class LanvoRo_CallTraceResponse : IExtensibleDataObject, INotifyPropertyChanged
    {

        private ExtensionDataObject extensionDataField;

        private String TraceNameField;

        private Byte[] TraceBinaryZipField;

        private PropertyChangedEventHandler PropertyChangedEvent;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return extensionDataField;
            }
            set
            {
                extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String TraceName
        {
            get
            {
                return TraceNameField;
            }
            set
            {
                if (!(object.ReferenceEquals(TraceNameField, value)))
                {
                    TraceNameField = value;
                    RaisePropertyChanged("TraceName");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public Byte[] TraceBinaryZip
        {
            get
            {
                return TraceBinaryZipField;
            }
            set
            {
                if (!(object.ReferenceEquals(TraceBinaryZipField, value)))
                {
                    TraceBinaryZipField = value;
                    RaisePropertyChanged("TraceBinaryZip");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                var prev = PropertyChangedEvent;

                do
                {
                    handler = prev;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                    prev = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, handler);
                } while (prev != handler);
            }
            remove
            {
                PropertyChangedEventHandler handler;
                var prev = PropertyChangedEvent;

                do
                {
                    handler = prev;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    prev = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, handler);
                } while (prev != handler);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChangedEvent;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
