/*
 * Describes one sort criterion, a field name plus a direction, as a data contract whose setters
 * raise PropertyChanged only when the stored value changes. Instances are built through the
 * two-argument constructor and gathered in LanvoRo_OrdersBy. Subscribers are tracked by a
 * lock-free add/remove loop and notified through RaisePropertyChanged.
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

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "LanvoRo_OrderBy", Namespace = "http://LanvoRo")]
    public class LanvoRo_OrderBy : IExtensibleDataObject, INotifyPropertyChanged
    {

        private ExtensionDataObject extensionDataField;

        private String fieldField;

        private LanvoRoOrderByDirectionEnum directionField;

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
        /// Because of IsRequired, incoming data that lacks this element fails to deserialize.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public String field
        {
            get
            {
                return fieldField;
            }
            set
            {
                // This compares references, so assigning a different string instance with the same
                // text still stores it and raises PropertyChanged.
                if (!(object.ReferenceEquals(fieldField, value)))
                {
                    fieldField = value;
                    RaisePropertyChanged("field");
                }
            }
        }

        [DataMember(IsRequired = true, Order = 1)]
        public LanvoRoOrderByDirectionEnum direction
        {
            get
            {
                return directionField;
            }
            set
            {
                // This compares the enum by value, so reassigning the same direction raises
                // nothing.
                if (!(directionField.Equals(value)))
                {
                    directionField = value;
                    RaisePropertyChanged("direction");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                var prev = PropertyChangedEvent;

                // The loop retries when another thread swapped the delegate between the read and
                // CompareExchange, so concurrent subscriptions are never dropped.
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
            // The local copy keeps a concurrent removal of the last handler from turning the
            // checked delegate into null before the call.
            PropertyChangedEventHandler handler = PropertyChangedEvent;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }


        public LanvoRo_OrderBy(string fld, LanvoRoOrderByDirectionEnum dir)
        {
            // Assigning through the properties runs their change checks. No handler can be
            // attached yet during construction, so no event is raised here.
            this.field = fld;
            this.direction = dir;
        }
    }
}
