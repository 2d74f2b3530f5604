/*
 * Holds a page request, a page number and a page size, as two required integers of the LanvoRo
 * data contract. The setters compare by value and raise PropertyChanged only on a real change.
 * Handlers are attached through a compare-and-swap loop and called through RaisePropertyChanged.
 * Nothing here checks the ranges, so zero or negative numbers are stored and sent as given.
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

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "LanvoRo_Pagination", Namespace = "http://LanvoRo")]
    public class LanvoRo_Pagination : IExtensibleDataObject, INotifyPropertyChanged
    {

        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// This starts at 0 in a new instance, and no numbering base is fixed by this code.
        /// </summary>
        private Int32 pagenumberField;

        private Int32 itemsperpageField;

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
        /// Default values are emitted here, so a page number of 0 is still written, and IsRequired
        /// makes input without it fail to deserialize.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Int32 pagenumber
        {
            get
            {
                return pagenumberField;
            }
            set
            {
                if ((pagenumberField.Equals(value) != true))
                {
                    pagenumberField = value;
                    RaisePropertyChanged("pagenumber");
                }
            }
        }

        [DataMember(IsRequired = true, Order = 1)]
        public Int32 itemsperpage
        {
            get
            {
                return itemsperpageField;
            }
            set
            {
                // Setting 20 when the size is already 20 returns without raising an event.
                // Changing it to 50 stores 50 and raises itemsperpage.
                if ((itemsperpageField.Equals(value) != true))
                {
                    itemsperpageField = value;
                    RaisePropertyChanged("itemsperpage");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                var prev = PropertyChangedEvent;

                // The exchange succeeds only if the delegate is still the one just read; otherwise
                // the loop repeats with the newer list.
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
            // The local copy avoids a race with a concurrent removal.
            PropertyChangedEventHandler handler = PropertyChangedEvent;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
