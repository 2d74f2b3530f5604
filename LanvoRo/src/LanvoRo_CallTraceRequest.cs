/*
 * Holds the settings for tracing one call: a flag that switches tracing on, where the output goes
 * and the output file format, all as required members of the LanvoRo data contract. Each setter
 * stores a value only when it differs from the current one, then raises PropertyChanged through
 * RaisePropertyChanged. Subscribers are kept by lock-free add and remove accessors. ExtensionData
 * keeps elements the contract does not know, so they survive a read-and-write round trip.
 */
namespace LanvoRo
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "LanvoRo_CallTraceRequest", Namespace = "http://LanvoRo")]
    public class LanvoRo_CallTraceRequest : IExtensibleDataObject, INotifyPropertyChanged
    {

        /// <summary>
        /// The serializer fills this with unknown elements from incoming data, and nothing else
        /// here reads or writes it.
        /// </summary>
        private ExtensionDataObject extensionDataField;

        private Boolean TraceCallField;

        private LanvoRo_CallTraceOutputLocation OutputLocationField;

        private LanvoRo_CallTraceFileFormat OutputFileFormatField;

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

        /// <summary>
        /// With no Order given, TraceCall is written before OutputLocation (1) and OutputFileFormat
        /// (2). IsRequired means incoming data without it fails to deserialize, and because default
        /// values are emitted, false is still written.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Boolean TraceCall
        {
            get
            {
                return TraceCallField;
            }
            set
            {
                // This compares by value, so setting true twice raises the event only once, on the
                // change from false.
                if ((TraceCallField.Equals(value) != true))
                {
                    TraceCallField = value;
                    RaisePropertyChanged("TraceCall");
                }
            }
        }

        [DataMember(IsRequired = true, Order = 1)]
        public LanvoRo_CallTraceOutputLocation OutputLocation
        {
            get
            {
                return OutputLocationField;
            }
            set
            {
                if (!(OutputLocationField.Equals(value)))
                {
                    OutputLocationField = value;
                    RaisePropertyChanged("OutputLocation");
                }
            }
        }

        [DataMember(IsRequired = true, Order = 2)]
        public LanvoRo_CallTraceFileFormat OutputFileFormat
        {
            get
            {
                return OutputFileFormatField;
            }
            set
            {
                if (!(OutputFileFormatField.Equals(value)))
                {
                    OutputFileFormatField = value;
                    RaisePropertyChanged("OutputFileFormat");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                var prev = PropertyChangedEvent;

                // This is a compare-and-swap retry: if another thread replaced the delegate
                // between the read and the exchange, prev no longer equals handler, and the
                // combine is redone on the newer list, so no subscription is lost.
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
            // The handler is copied to a local so that a handler removed on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChangedEvent;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
