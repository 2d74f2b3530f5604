namespace LanvoRo
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DebuggerStepThrough, DataContract(Name = "LanvoRo_CallRequest", Namespace = "http://LanvoRo")]
    public class LanvoRo_CallRequest : IExtensibleDataObject, INotifyPropertyChanged
    {

        private ExtensionDataObject extensionDataField;

        private LanvoRo_Header headerField;

        private LanvoRoExchangeFormatTypesEnum dataformat_responseField;

        private LanvoRo_Cmds cmdsField;

        private String extraField;

        private LanvoRo_CallTraceRequest traceField;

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
        public LanvoRo_Header header
        {
            get
            {
                return headerField;
            }
            set
            {
                if (!(object.ReferenceEquals(headerField, value)))
                {
                    headerField = value;
                    RaisePropertyChanged("header");
                }
            }
        }

        [DataMember(IsRequired = true, Order = 1)]
        public LanvoRoExchangeFormatTypesEnum dataformat_response
        {
            get
            {
                return dataformat_responseField;
            }
            set
            {
                if (!(dataformat_responseField.Equals(value)))
                {
                    dataformat_responseField = value;
                    RaisePropertyChanged("dataformat_response");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, IsRequired = true, Order = 2)]
        public LanvoRo_Cmds cmds
        {
            get
            {
                return cmdsField;
            }
            set
            {
                if (!(object.ReferenceEquals(cmdsField, value)))
                {
                    cmdsField = value;
                    RaisePropertyChanged("cmds");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public String extra
        {
            get
            {
                return extraField;
            }
            set
            {
                if (!(object.ReferenceEquals(extraField, value)))
                {
                    extraField = value;
                    RaisePropertyChanged("extra");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public LanvoRo_CallTraceRequest trace
        {
            get
            {
                return traceField;
            }
            set
            {
                if (!(object.ReferenceEquals(traceField, value)))
                {
                    traceField = value;
                    RaisePropertyChanged("trace");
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

        public bool HasCmds { get { return cmds != null && this.cmds.Count > 0; } }

        public int CmdsCount
        {
            get
            {
                return this.cmds != null ? this.cmds.Count : 0;
            }
        }
        /// <summary>
        /// Minimal LanvoRo_CallRequest allocations
        /// </summary>
        public LanvoRo_CallRequest()
        {
        }
    }
}
