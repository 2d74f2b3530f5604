using TalmeRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FastSerializer.Serialization;

namespace LanvoRo
{
    /// <summary>
    /// 内容：AIS的"文件型数据传输模式"规范
    /// </summary>
    [DataContract(Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_Environment : IExtensibleDataObject, INotifyPropertyChanged
    {
        private ExtensionDataObject extensionDataField;

        private LanvoRoEnvironmentTypesEnum typeField;

        private string extraField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember(IsRequired = true)]
        public LanvoRoEnvironmentTypesEnum type
        {
            get
            {
                return typeField;
            }
            set
            {
                if ((!typeField.Equals(value)))
                {
                    typeField = value;
                    this.RaisePropertyChanged("type");
                }
            }
        }
                
        [DataMember(EmitDefaultValue=false, Order=1)]
        public string extra
        {
            get
            {
                return this.extraField;
            }
            set
            {
                if ((object.ReferenceEquals(this.extraField, value) != true))
                {
                    this.extraField = value;
                    this.RaisePropertyChanged("extra");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// AIS数据环境头节点实体类型
    /// 
    /// </summary>
    [DataContract(Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_Header : IExtensibleDataObject, INotifyPropertyChanged
    {
        private ExtensionDataObject extensionDataField;

        private LanvoRo_Environment envField;

        private string uidField;

        private System.DateTime user_localdatetimeField;

        private System.DateTime user_utcdatetimeField;

        private string extraField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public LanvoRo_Environment env
        {
            get
            {
                return this.envField;
            }
            set
            {
                if ((object.ReferenceEquals(this.envField, value) != true))
                {
                    this.envField = value;
                    this.RaisePropertyChanged("env");
                }
            }
        }
                
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public string uid
        {
            get
            {
                return this.uidField;
            }
            set
            {
                if ((object.ReferenceEquals(this.uidField, value) != true))
                {
                    this.uidField = value;
                    this.RaisePropertyChanged("uid");
                }
            }
        }
        
        [DataMember(IsRequired = true)]
        public System.DateTime user_localdatetime
        {
            get
            {
                return this.user_localdatetimeField;
            }
            set
            {
                if ((this.user_localdatetimeField.Equals(value) != true))
                {
                    this.user_localdatetimeField = value;
                    this.RaisePropertyChanged("user_localdatetime");
                }
            }
        }
        
        [DataMember(IsRequired = true)]
        public System.DateTime user_utcdatetime
        {
            get
            {
                return this.user_utcdatetimeField;
            }
            set
            {
                if ((this.user_utcdatetimeField.Equals(value) != true))
                {
                    this.user_utcdatetimeField = value;
                    this.RaisePropertyChanged("user_utcdatetime");
                }
            }
        }
        
        [DataMember(EmitDefaultValue=false, Order=4)]
        public string extra
        {
            get
            {
                return this.extraField;
            }
            set
            {
                if ((object.ReferenceEquals(this.extraField, value) != true))
                {
                    this.extraField = value;
                    this.RaisePropertyChanged("extra");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// AIS数据Field字段实体类型
    /// 
    /// 取数据时，根据type，来简便直接获取数据：v_prop
    /// </summary>
    [DataContract(Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_Field : IExtensibleDataObject, INotifyPropertyChanged
    {
        private ExtensionDataObject extensionDataField;

        private string fField;

        private string vField;

        private PridalinFieldOperationEnum opField;

        private PridalinFieldTypeEnum typeField;

        private string extraField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public string f
        {
            get
            {
                return this.fField;
            }
            set
            {
                if ((object.ReferenceEquals(this.fField, value) != true))
                {
                    this.fField = value;
                    this.RaisePropertyChanged("f");
                }
            }
        }
                
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public string v
        {
            get
            {
                return this.vField;
            }
            set
            {
                if ((object.ReferenceEquals(this.vField, value) != true))
                {
                    this.vField = value;
                    this.RaisePropertyChanged("v");
                }
            }
        }

        [DataMember(Order = 2)]
        public PridalinFieldOperationEnum op
        {
            get
            {
                return this.opField;
            }
            set
            {
                if ((this.opField.Equals(value) != true))
                {
                    this.opField = value;
                    this.RaisePropertyChanged("op");
                }
            }
        }

        [DataMember(Order=3)]
        public PridalinFieldTypeEnum type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                if ((this.typeField.Equals(value) != true))
                {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
                }
            }
        }
                
        [DataMember(EmitDefaultValue=false, Order=4)]
        public string extra
        {
            get
            {
                return this.extraField;
            }
            set
            {
                if ((object.ReferenceEquals(this.extraField, value) != true))
                {
                    this.extraField = value;
                    this.RaisePropertyChanged("extra");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 结构化类型传递的字段
        /// </summary>
        public LanvoRo_Field(string field, string value)
        {
            this.f = field;
            this.v = value;

            this.type = PridalinFieldTypeEnum.STR;
        }
        public LanvoRo_Field(string field, bool? value)
        {
            this.f = field;
            this.v = value.HasValue ? (value.Value ? "1" : "0") : "";

            this.type = PridalinFieldTypeEnum.BOOL;
        }
        public LanvoRo_Field(string field, decimal? value)
        {
            this.f = field;
            this.v = value.HasValue ? value.ToString() : "";

            this.type = PridalinFieldTypeEnum.DEC;
        }
        public LanvoRo_Field(string field, int? value)
        {
            this.f = field;
            this.v = value.HasValue ? value.ToString() : "";

            this.type = PridalinFieldTypeEnum.INT;
        }
        public LanvoRo_Field(string field, short? value)
        {
            this.f = field;
            this.v = value.HasValue ? value.ToString() : "";

            this.type = PridalinFieldTypeEnum.SHORT;
        }
        public LanvoRo_Field(string field, DateTime? value) : this(field, value.ToTicksString())
        {
            var s = value.ToTicksString();

            this.f = field;
            this.v = s == null ? "0" : s;

            this.type = PridalinFieldTypeEnum.DATE;
        }
        public LanvoRo_Field(string field, DataTable value)
        {
            this.f = field;

            byte[] buff = AdoNetHelper.SerializeDataTable(value);
            this.v = Convert.ToBase64String(buff);

            this.type = PridalinFieldTypeEnum.DATATABLE;
        }

        /// <summary>
        /// 直接存储版本
        /// </summary>
        public LanvoRo_Field(string field, string value, string extra) : this(field, value)
        {
            this.extra = extra;
        }
        
        public LanvoRo_Field(string field, DateTime? value, string extra) : this(field, value)
        {
            this.extra = extra;
        }

        public LanvoRo_Field(string field, string value, PridalinFieldOperationEnum op) : this(field, value)
        {
            this.op = op;
        }
        public LanvoRo_Field(string field, DateTime? value, PridalinFieldOperationEnum op) : this(field, value)
        {
            this.op = op;
        }
        public LanvoRo_Field(string field, string value, PridalinFieldOperationEnum op, string extra) : this(field, value, op)
        {
            this.extra = extra;
        }
        public LanvoRo_Field(string field, DateTime? value, PridalinFieldOperationEnum op, string extra) : this(field, value, op)
        {
            this.extra = extra;
        }

        public int? v_int
        {
            get
            {
                int? n = null;

                switch (this.type)
                {
                    case PridalinFieldTypeEnum.INT:
                    case PridalinFieldTypeEnum.SHORT:
                        if (!string.IsNullOrEmpty(this.v))
                            n = Convert.ToInt32(this.v);
                        break;
                    default:
                        break;
                }

                return n;
            }
        }
        public int? v_short
        {
            get
            {
                short? n = null;

                switch (this.type)
                {
                    case PridalinFieldTypeEnum.SHORT:
                        if (!string.IsNullOrEmpty(v))
                            n = Convert.ToInt16(v);
                        break;
                    default:
                        break;
                }

                return n;
            }
        }
        public bool? v_bool
        {
            get
            {
                bool? n = true;

                switch (this.type)
                {
                    case PridalinFieldTypeEnum.BOOL:
                        {
                            if (!string.IsNullOrEmpty(v))
                            {
                                switch (this.v.ToLower())
                                {
                                    case "0":
                                    case "false":
                                    case "faux":
                                        n = false;
                                        break;
                                }
                            }
                            else
                            {
                                n = null;
                            }
                        }
                        break;
                    default:
                        {
                            n = null;
                        }
                        break;
                }

                return n;
            }
        }
        public DateTime? v_datetime
        {
            get
            {
                DateTime? dt = null;

                switch (type)
                {
                    case PridalinFieldTypeEnum.DATE:
                        {
                            if (!string.IsNullOrEmpty(v))
                            {
                                var t = Convert.ToInt64(v);
                                if (t != 0)
                                {
                                    dt = new DateTime(t);
                                }
                            }
                        }
                        break;
                }

                return dt;
            }
        }
        public decimal? v_decimal
        {
            get
            {
                decimal? n = null;

                switch (type)
                {
                    case PridalinFieldTypeEnum.DEC:
                        if (!string.IsNullOrEmpty(v))
                            n = Convert.ToDecimal(v);
                        break;
                }

                return n;
            }
        }
        public object v_object_db
        {
            get
            {
                var o = this.v_object;
                if (o == null)
                    return DBNull.Value;
                else
                    return o;
            }
        }
        public object v_object
        {
            set
            {
                if (value == null || value == DBNull.Value)
                    this.v = "";

                if (value != null)
                {
                    switch (value.GetType().Name.ToLower())
                    {
                        case "boolean":
                            {
                                v = (bool)value == true ? "1" : "0";
                                type = PridalinFieldTypeEnum.BOOL;
                            }
                            break;
                        case "datetime":
                            {
                                DateTime? dt = (DateTime?)value;
                                var s = dt.ToTicksString();
                                this.v = s == null ? "0" : s;
                                type = PridalinFieldTypeEnum.DATE;
                            }
                            break;
                        case "decimal":
                            {
                                var v = (decimal)value;
                                this.v = v.ToString();
                                type = PridalinFieldTypeEnum.DEC;
                            }
                            break;
                        case "int":
                        case "int32":
                            {
                                this.v = value.ToString();
                                type = PridalinFieldTypeEnum.INT;
                            }
                            break;
                        case "short":
                        case "int16":
                            {
                                this.v = value.ToString();
                                type = PridalinFieldTypeEnum.SHORT;
                            }
                            break;
                        case "datatable":
                            {
                                byte[] buff = AdoNetHelper.SerializeDataTable((DataTable)value);
                                v = Convert.ToBase64String(buff);
                                type = PridalinFieldTypeEnum.DATATABLE;
                            }
                            break;
                        default:
                            {
                                this.v = value.ToString();
                                type = PridalinFieldTypeEnum.STR;
                            }
                            break;
                    }
                }
            }
            get
            {
                object o = null;

                switch (type)
                {
                    case PridalinFieldTypeEnum.DATE:
                        o = v_datetime;
                        break;
                    case PridalinFieldTypeEnum.SHORT:
                        o = v_short;
                        break;
                    case PridalinFieldTypeEnum.BOOL:
                        o = v_bool;
                        break;
                    case PridalinFieldTypeEnum.DEC:
                        o = v_decimal;
                        break;
                    case PridalinFieldTypeEnum.INT:
                        o = v_int;
                        break;
                    case PridalinFieldTypeEnum.STR:
                        o = v;
                        break;
                    case PridalinFieldTypeEnum.DATATABLE:
                        byte[] buff = Convert.FromBase64String(this.v);
                        o = AdoNetHelper.DeserializeDataTable(buff);
                        break;
                    default:
                        o = v;
                        break;
                }

                return o;
            }
        }
    }

    /// <summary>
    /// 压缩后的包内容
    /// 
    /// </summary>
    [DataContract(Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_XmlContent : IExtensibleDataObject, INotifyPropertyChanged
    {
        private ExtensionDataObject extensionDataField;

        private bool isZippedField;

        private string XmlStringField;

        private byte[] XmlZippedField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember(IsRequired = true)]
        public bool isZipped
        {
            get
            {
                return isZippedField;
            }
            set
            {
                if ((isZippedField.Equals(value) != true))
                {
                    isZippedField = value;
                    this.RaisePropertyChanged("isZipped");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string XmlString
        {
            get
            {
                return XmlStringField;
            }
            set
            {
                if ((object.ReferenceEquals(XmlStringField, value) != true))
                {
                    XmlStringField = value;
                    this.RaisePropertyChanged("XmlString");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public byte[] XmlZipped
        {
            get
            {
                return XmlZippedField;
            }
            set
            {
                if ((object.ReferenceEquals(XmlZippedField, value) != true))
                {
                    XmlZippedField = value;
                    this.RaisePropertyChanged("XmlZipped");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// AIS数据Fields字段实体类型
    /// </summary>
    [CollectionDataContract(Name = "LanvoRo_Fields", ItemName = "fields", Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_Fields : System.Collections.Generic.List<LanvoRo_Field>
    {
    }

    /// <summary>
    /// AIS数据Command操作实体
    /// 
    /// </summary>
    [DataContract(Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_CmdItem : IExtensibleDataObject, INotifyPropertyChanged
    {
        private ExtensionDataObject extensionDataField;

        private LanvoRoItemOperationTypesEnum opField;

        private LanvoRo_Fields fieldsField;

        private LanvoRo_Cmds childrenField;

        private string extraField;

        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public LanvoRoItemOperationTypesEnum op
        {
            get
            {
                return this.opField;
            }
            set
            {
                if ((this.opField.Equals(value) != true))
                {
                    this.opField = value;
                    this.RaisePropertyChanged("op");
                }
            }
        }

        [DataMember(EmitDefaultValue=false, Order=1)]
        public LanvoRo_Fields fields
        {
            get
            {
                return this.fieldsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.fieldsField, value) != true))
                {
                    this.fieldsField = value;
                    this.RaisePropertyChanged("fields");
                }
            }
        }

        [DataMember(EmitDefaultValue=false, Order=2)]
        public LanvoRo_Cmds children
        {
            get
            {
                return this.childrenField;
            }
            set
            {
                if ((object.ReferenceEquals(this.childrenField, value) != true))
                {
                    this.childrenField = value;
                    this.RaisePropertyChanged("children");
                }
            }
        }
                
        [DataMember(EmitDefaultValue=false, Order=3)]
        public string extra
        {
            get
            {
                return this.extraField;
            }
            set
            {
                if ((object.ReferenceEquals(this.extraField, value) != true))
                {
                    this.extraField = value;
                    this.RaisePropertyChanged("extra");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool HasFields
        {
            get
            {
                return this.FieldsCount > 0;
            }
        }
        public int FieldsCount
        {
            get
            {
                return this.fields != null ? this.fields.Count : 0;
            }
        }
        public bool HasChildren
        {
            get
            {
                return this.ChildrenCount > 0;
            }
        }
        public int ChildrenCount
        {
            get
            {
                return this.children != null ? this.children.Count: 0;
            }
        }
    }
    
    /// <summary>
    /// AIS数据Command实体节点列表类型
    /// </summary>
    [CollectionDataContract(Name = "LanvoRo_Cmds", ItemName = "cmds", Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_Cmds : System.Collections.Generic.List<LanvoRo_Cmd>
    {
    }
}
