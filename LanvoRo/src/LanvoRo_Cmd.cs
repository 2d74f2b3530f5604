namespace LanvoRo
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Data.SqlClient;

    /// <summary>
    /// Data command basic unit, sent to the server to execute
    /// </summary>
    /// <remarks>
    /// <type>DB_GENERIC_TABLE'</type>
    /// <name>'Table2Test'</name>
    /// <op>'SELECT'</op>
    /// <items>
    ///   <item>
    ///     <fields>
    ///       <field>
    ///         <name>'id'</name>
    ///         <!-- 
    ///         Field default value, only to creagte new records!
    ///         Not required if not used !
    ///         -->
    ///         <value>'newval123456'</value>
    ///       </field>
    ///     </fields>
    ///   </item>
    /// </items>
    /// <xml_param>
    ///   <!--
    ///   An LanvoRo_XmlContent object !
    ///   -->
    /// </xml_param>
    /// </remarks>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DebuggerStepThrough, DataContract(Name = "LanvoRo_Cmd", Namespace = "http://LanvoRo")]
    public class LanvoRo_Cmd : IExtensibleDataObject, INotifyPropertyChanged
    {

        private ExtensionDataObject extensionDataField;

        private String nameField;

        private AisCommandTypesEnum typeField;

        private AisCommandTypesEnum subtypeField;

        private LanvoRoExchangeFormatTypesEnum dataformatField;

        private Byte[] databinaryField;

        private LanvoRo_CmdItems itemsField;

        private LanvoRo_XmlContent xml_paramField;

        private Boolean return_metadataField;

        private LanvoRo_OrdersBy ordersbyField;

        private LanvoRo_Pagination paginationField;

        private LanvoRoCmdOperationTypesEnum opField;

        private String extraField;

        private Boolean distinctField;

        private PropertyChangedEventHandler PropertyChangedEvent;

        private CDataWrapper databinary_as_xml_stringField;

        private CDataWrapper xml_param_as_xml_stringField;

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
        public String name
        {
            get
            {
                return nameField;
            }
            set
            {
                if (!(object.ReferenceEquals(nameField, value)))
                {
                    nameField = value;
                    RaisePropertyChanged("name");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public AisCommandTypesEnum type
        {
            get
            {
                return typeField;
            }
            set
            {
                if (!(typeField.Equals(value)))
                {
                    typeField = value;
                    RaisePropertyChanged("type");
                }
            }
        }

        [DataMember(Order = 2)]
        public AisCommandTypesEnum subtype
        {
            get
            {
                return subtypeField;
            }
            set
            {
                if (!(subtypeField.Equals(value)))
                {
                    subtypeField = value;
                    RaisePropertyChanged("subtype");
                }
            }
        }

        [DataMember(IsRequired = true, Order = 3)]
        public LanvoRoExchangeFormatTypesEnum dataformat
        {
            get
            {
                return dataformatField;
            }
            set
            {
                if (!(dataformatField.Equals(value)))
                {
                    dataformatField = value;
                    RaisePropertyChanged("dataformat");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public Byte[] databinary
        {
            get
            {
                return databinaryField;
            }
            set
            {
                if (!(object.ReferenceEquals(databinaryField, value)))
                {
                    databinaryField = value;
                    RaisePropertyChanged("databinary");
                }
            }
        }

        /// <summary>
        /// Collection of items for INSERT/UPDATE/DELETE operations
        /// </summary>
        /// <value>
        /// array (string field1,mixed, value1 )
        /// </value>
        /// <remarks>
        /// Has no use for DataSets
        /// </remarks>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        public LanvoRo_CmdItems items
        {
            get
            {
                return itemsField;
            }
            set
            {
                if (!(object.ReferenceEquals(itemsField, value)))
                {
                    itemsField = value;
                    RaisePropertyChanged("items");
                }
            }
        }

        /// <summary>
        /// To use by custom providers that are able to interpret
        /// an xml input or to return an xml output.
        /// </summary>
        /// <value>
        /// LanvoRo_XmlContent
        /// </value>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        public LanvoRo_XmlContent xml_param
        {
            get
            {
                return xml_paramField;
            }
            set
            {
                if (!(object.ReferenceEquals(xml_paramField, value)))
                {
                    xml_paramField = value;
                    RaisePropertyChanged("xml_param");
                }
            }
        }

        [DataMember(Order = 7)]
        public Boolean return_metadata
        {
            get
            {
                return return_metadataField;
            }
            set
            {
                if ((return_metadataField.Equals(value) != true))
                {
                    return_metadataField = value;
                    RaisePropertyChanged("return_metadata");
                }
            }
        }

        /// <summary>
        /// Results order-by criteria
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        public LanvoRo_OrdersBy ordersby
        {
            get
            {
                return ordersbyField;
            }
            set
            {
                if (!(object.ReferenceEquals(ordersbyField, value)))
                {
                    ordersbyField = value;
                    RaisePropertyChanged("ordersby");
                }
            }
        }

        /// <summary>
        /// Pagination of results
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        public LanvoRo_Pagination pagination
        {
            get
            {
                return paginationField;
            }
            set
            {
                if (!(object.ReferenceEquals(paginationField, value)))
                {
                    paginationField = value;
                    RaisePropertyChanged("pagination");
                }
            }
        }

        [DataMember(Order = 10)]
        public LanvoRoCmdOperationTypesEnum op
        {
            get
            {
                return opField;
            }
            set
            {
                if (!(opField.Equals(value)))
                {
                    opField = value;
                    RaisePropertyChanged("op");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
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

        /// <summary>
        /// Used for SELECT queries with DISTINCT properties
        /// </summary>
        [DataMember(Order = 12)]
        public Boolean distinct
        {
            get
            {
                return distinctField;
            }
            set
            {
                if ((distinctField.Equals(value) != true))
                {
                    distinctField = value;
                    RaisePropertyChanged("distinct");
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

        [DataMemberAttribute(EmitDefaultValue = false, Order = 13)]
        public CDataWrapper databinary_as_xml_string
        {
            get
            {
                return this.databinary_as_xml_stringField;
            }
            set
            {
                if ((object.ReferenceEquals(this.databinary_as_xml_stringField, value) != true))
                {
                    this.databinary_as_xml_stringField = value;
                    this.RaisePropertyChanged("databinary_as_xml_string");
                }
            }
        }
        [DataMemberAttribute(EmitDefaultValue = false, Order = 14)]
        public CDataWrapper xml_param_as_xml_string
        {
            get
            {
                return this.xml_param_as_xml_stringField;
            }
            set
            {
                if ((object.ReferenceEquals(this.xml_param_as_xml_stringField, value) != true))
                {
                    this.xml_param_as_xml_stringField = value;
                    this.RaisePropertyChanged("xml_param_as_xml_string");
                }
            }
        }
        #region Others

        [NonSerialized]
        [IgnoreDataMember]
        private DataSet _dataSet = null;

        /// <summary>
        /// Minimal constructor
        /// </summary>
        public LanvoRo_Cmd(bool return_metadata, AisCommandTypesEnum type, string name
            ,LanvoRoCmdOperationTypesEnum op_type
            , bool createEmptyItem = false)
        {
            this.return_metadata = return_metadata;
            this.type = type;
            this.name = name;
            this.op = op_type;
            if (createEmptyItem == true)
            {
                this.items = new LanvoRo_CmdItems();
                LanvoRo_CmdItem item = new LanvoRo_CmdItem();
                this.items.Add(item);
                item.fields = new LanvoRo_Fields();
            }
        }

        /// <summary>
        /// The command has results
        /// </summary>
        public bool HasItems { get { return ItemsCount > 0; } }

        /// <summary>
        /// The number of items
        /// </summary>
        public int ItemsCount
        {
            get
            {
                return this.items != null ? this.items.Count : 0;
            }
        }

        /// <summary>
        /// To use with DB_ADONET_DATASET
        /// </summary>
        [IgnoreDataMember]
        public DataSet DataSet
        {
            get
            {
                if (_dataSet == null)
                {
                    switch (this.dataformat)
                    {
                        case LanvoRoExchangeFormatTypesEnum.DATASETBINARY:
                            _dataSet = FastSerializer.Serialization.AdoNetHelper.DeserializeDataSet(this.databinary);
                            return _dataSet;
                        case LanvoRoExchangeFormatTypesEnum.DATASETXML:
                            throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "DATASETXML not implemented !");
                        default:
                            return null;
                    }
                }
                else
                    return _dataSet;
            }
            set
            {
                _dataSet = value;
            }
        }

        public void SetNullInternalDataSet()
        {
            _dataSet = null;
        }

        /// <summary>
        /// Needs to be called before send the object through the web service
        /// </summary>
        public void SerializeDataSet()
        {
            if (dataformat == LanvoRoExchangeFormatTypesEnum.UNKNOWN)
                dataformat = LanvoRoExchangeFormatTypesEnum.DATASETBINARY;
            
            if (_dataSet != null)
            {
                switch (dataformat)
                {
                    case LanvoRoExchangeFormatTypesEnum.DATASETBINARY:
                        if (_dataSet != null)
                        {
                            databinary = FastSerializer.Serialization.AdoNetHelper.SerializeDataSet(_dataSet);
                        }
                        break;
                    case LanvoRoExchangeFormatTypesEnum.DATASETXML:
                        throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "DATASETXML not implemented !");
                    default:
                        throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "DataFormat not implemented !");
                }
            }
        }

        /// <summary>
        /// Set param (xml_param)
        /// </summary>
        /// <param name="param">
        /// An object that can be serialized to xml string 
        /// </param>
        public void SetXmlParam<T>(T param, XmlParamZipOption zipOption = XmlParamZipOption.Auto) where T : class
        {
            string xml = param.XmlSerialize(false);
            bool useZip = false;
            switch (zipOption)
            {
                case XmlParamZipOption.Auto:
                    useZip = xml.Length > 1024;
                    break;
                case XmlParamZipOption.Always:
                    useZip = true;
                    break;
                case XmlParamZipOption.Never:
                default:
                    useZip = false;
                    break;
            }
            this.xml_param = new LanvoRo_XmlContent
            {
                isZipped = useZip,
                XmlString = useZip ? null : xml,
                XmlZipped = useZip ? xml.GZip() : null,
            };
        }

        /// <summary>
        /// Get current parameter
        /// </summary>
        /// <typeparam name="T">
        /// An object that is able to deserialize from xml string
        /// </typeparam>
        /// <returns>
        /// An instance of Type <typeparamref name="T"/>
        /// </returns>
        public T GetXmlParamAsObj<T>() where T : class
        {
            T result = null;
            string xml = this.GetXmlParamAsStr();
            if (string.IsNullOrEmpty(xml))
                return null;

            result = xml.XmlDeserialize<T>();
            return result;
        }

        public string GetXmlParamAsStr()
        {
            if (this.xml_param == null)
                return null;

            if (this.xml_param.isZipped && (this.xml_param.XmlZipped == null || this.xml_param.XmlZipped.Length == 0))
                return null;

            if (!this.xml_param.isZipped && (this.xml_param.XmlString == null || this.xml_param.XmlString.Length == 0))
                return null;

            string xml = null;
            if (this.xml_param.isZipped)
                xml = this.xml_param.XmlZipped.UnGZipAsString();
            else
                xml = this.xml_param.XmlString;

            return xml;
        }

        #endregion
        public enum XmlParamZipOption
        {
            /// <summary>
            /// Always use GZip compression
            /// </summary>
            Always = 0,
            /// <summary>
            /// Never use GZip compression
            /// </summary>
            Never = 1,
            /// <summary>
            /// Use GZip compression if XML length is greater than 1 Kb
            /// </summary>
            Auto = 2
        }

    }
}
