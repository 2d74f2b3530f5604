namespace LanvoRo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using LanvoRo;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContract(Name = "LanvoRo_Errors", Namespace = "http://LanvoRo", ItemName = "errors")]
    public class LanvoRo_Errors : List<LanvoRo_Error> { }


    [DataContract(Name = "LanvoRo_Error", Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_Error : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private LanvoRoErrorTypesEnum typeField;

        private string keyField;

        private string messageField;

        private string helpLinkField;

        private string sourceField;

        private string stackField;

        private string extraField;

        private string extra2Field;

        private string extra3Field;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember(IsRequired = true)]
        public LanvoRoErrorTypesEnum type {
            get {
                return this.typeField;
            }
            set {
                if ((this.typeField.Equals(value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
                }
            }
        }

        [DataMember(IsRequired = true, EmitDefaultValue = false, Order = 1)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                if ((object.ReferenceEquals(this.keyField, value) != true)) {
                    this.keyField = value;
                    this.RaisePropertyChanged("key");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                if ((object.ReferenceEquals(this.messageField, value) != true)) {
                    this.messageField = value;
                    this.RaisePropertyChanged("message");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string helpLink {
            get {
                return this.helpLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.helpLinkField, value) != true)) {
                    this.helpLinkField = value;
                    this.RaisePropertyChanged("helpLink");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string source {
            get {
                return this.sourceField;
            }
            set {
                if ((object.ReferenceEquals(this.sourceField, value) != true)) {
                    this.sourceField = value;
                    this.RaisePropertyChanged("source");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string stack {
            get {
                return this.stackField;
            }
            set {
                if ((object.ReferenceEquals(this.stackField, value) != true)) {
                    this.stackField = value;
                    this.RaisePropertyChanged("stack");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string extra {
            get {
                return this.extraField;
            }
            set {
                if ((object.ReferenceEquals(this.extraField, value) != true)) {
                    this.extraField = value;
                    this.RaisePropertyChanged("extra");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        public string extra2 {
            get {
                return this.extra2Field;
            }
            set {
                if ((object.ReferenceEquals(this.extra2Field, value) != true)) {
                    this.extra2Field = value;
                    this.RaisePropertyChanged("extra2");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string extra3 {
            get {
                return this.extra3Field;
            }
            set {
                if ((object.ReferenceEquals(this.extra3Field, value) != true)) {
                    this.extra3Field = value;
                    this.RaisePropertyChanged("extra3");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                    while (((object)current != (object)previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler reduced = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, reduced, previous);
                }
                    while (((object)current != (object)previous));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public LanvoRo_Error(LanvoRoErrorTypesEnum type, string key)
        {
            this.type = type;
            this.key = key;
        }
        public LanvoRo_Error(LanvoRoErrorTypesEnum type, string key, string message) : this(type, key)
        {
            this.message = message;
        }
        public LanvoRo_Error(LanvoRoErrorTypesEnum type, string key, string message, string extra) : this(type, key, message, extra, "", "", "", "", "") { }
        
        public LanvoRo_Error(LanvoRoErrorTypesEnum type, string key, string message, string extra,string extra2) : this(type,key,message,extra,extra2, "", "", "", "") { }
        
        public LanvoRo_Error(LanvoRoErrorTypesEnum type, string key, string message, string extra, string extra2, string extra3) : this(type, key, message, extra, extra2, extra3, "", "", "") { }
        
        public LanvoRo_Error(LanvoRoErrorTypesEnum type, string key, string message, string extra, string extra2,string extra3, string help, string source, string stack) : this(type, key, message) {
            this.helpLink = help;
            this.source = source;
            if (string.IsNullOrEmpty(stack))
                this.stack = Environment.StackTrace;
            else
                this.stack = stack;
            this.extra = extra;
            this.extra2 = extra2;
            this.extra3 = extra3;            
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContract(Name = "LanvoRo_CmdsResponse", Namespace = "http://LanvoRo", ItemName = "cmds")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LanvoRo_CmdsResponse : List<LanvoRo_CmdResponse> { }

 

    [DataContract(Name="LanvoRo_CallResponse",Namespace="http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LanvoRo_CallResponse : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private LanvoRo_CmdsResponse cmdsField;

        private LanvoRo_Errors errorsField;

        private string extraField;

        private System.DateTime server_localdatetimeField;

        private System.DateTime server_utcdatetimeField;

        private string server_timezoneField;

        private LanvoRo_CallTraceResponse trace_requestField;

        private LanvoRo_CallTraceResponse trace_responseField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public LanvoRo_CmdsResponse cmds {
            get {
                return this.cmdsField;
            }
            set {
                if ((object.ReferenceEquals(this.cmdsField, value) != true)) {
                    this.cmdsField = value;
                    this.RaisePropertyChanged("cmds");
                }
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public LanvoRo_Errors errors {
            get {
                return this.errorsField;
            }
            set {
                if ((object.ReferenceEquals(this.errorsField, value) != true)) {
                    this.errorsField = value;
                    this.RaisePropertyChanged("errors");
                }
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string extra {
            get {
                return this.extraField;
            }
            set {
                if ((object.ReferenceEquals(this.extraField, value) != true)) {
                    this.extraField = value;
                    this.RaisePropertyChanged("extra");
                }
            }
        }

        [DataMember]
        public System.DateTime server_localdatetime {
            get {
                return this.server_localdatetimeField;
            }
            set {
                if ((this.server_localdatetimeField.Equals(value) != true)) {
                    this.server_localdatetimeField = value;
                    this.RaisePropertyChanged("server_localdatetime");
                }
            }
        }

        [DataMember]
        public System.DateTime server_utcdatetime {
            get {
                return this.server_utcdatetimeField;
            }
            set {
                if ((this.server_utcdatetimeField.Equals(value) != true)) {
                    this.server_utcdatetimeField = value;
                    this.RaisePropertyChanged("server_utcdatetime");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string server_timezone {
            get {
                return this.server_timezoneField;
            }
            set {
                if ((object.ReferenceEquals(this.server_timezoneField, value) != true)) {
                    this.server_timezoneField = value;
                    this.RaisePropertyChanged("server_timezone");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public LanvoRo_CallTraceResponse trace_request {
            get {
                return this.trace_requestField;
            }
            set {
                if ((object.ReferenceEquals(this.trace_requestField, value) != true)) {
                    this.trace_requestField = value;
                    this.RaisePropertyChanged("trace_request");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        public LanvoRo_CallTraceResponse trace_response {
            get {
                return this.trace_responseField;
            }
            set {
                if ((object.ReferenceEquals(this.trace_responseField, value) != true)) {
                    this.trace_responseField = value;
                    this.RaisePropertyChanged("trace_response");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                    while (((object)current != (object)previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler reduced = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, reduced, previous);
                }
                    while (((object)current != (object)previous));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

        [DataContract(Name = "PridalinUserParams", Namespace = "http://LanvoRo")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PridalinUserParams : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string LastLoginField;

        private string LastCultureField;

        private LanvoRoLanguageTypesEnum LastLanguageField;

        private string LastThemeNameField;

        private string LastEndPointNameField;

        private string LoginCaptionField;

        private string PasswordCaptionField;

        private string OkCaptionField;

        private string ThemeCaptionField;

        private string EndpointCaptionField;

        private string ErrRequiredField;

        private string LoginTitleField;

        private string WinDialogErrorField;

        private string LblFrmErrMsgField;

        private string LblFrmErrSrcField;

        private string LblFrmErrStcField;

        private string LblFrmErrHlpField;

        private string SrvErrLoginIncorrectField;

        private string ErrFreezedObjectField;

        private string CloseCaptionField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string LastLogin {
            get {
                return this.LastLoginField;
            }
            set {
                if ((object.ReferenceEquals(this.LastLoginField, value) != true)) {
                    this.LastLoginField = value;
                    this.RaisePropertyChanged("LastLogin");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string LastCulture {
            get {
                return this.LastCultureField;
            }
            set {
                if ((object.ReferenceEquals(this.LastCultureField, value) != true)) {
                    this.LastCultureField = value;
                    this.RaisePropertyChanged("LastCulture");
                }
            }
        }

        [DataMember(Order = 2)]
        public LanvoRoLanguageTypesEnum LastLanguage {
            get {
                return this.LastLanguageField;
            }
            set {
                if ((this.LastLanguageField.Equals(value) != true)) {
                    this.LastLanguageField = value;
                    this.RaisePropertyChanged("LastLanguage");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string LastThemeName {
            get {
                return this.LastThemeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastThemeNameField, value) != true)) {
                    this.LastThemeNameField = value;
                    this.RaisePropertyChanged("LastThemeName");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string LastEndPointName {
            get {
                return this.LastEndPointNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastEndPointNameField, value) != true)) {
                    this.LastEndPointNameField = value;
                    this.RaisePropertyChanged("LastEndPointName");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string LoginCaption {
            get {
                return this.LoginCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginCaptionField, value) != true)) {
                    this.LoginCaptionField = value;
                    this.RaisePropertyChanged("LoginCaption");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        public string PasswordCaption {
            get {
                return this.PasswordCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordCaptionField, value) != true)) {
                    this.PasswordCaptionField = value;
                    this.RaisePropertyChanged("PasswordCaption");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        public string OkCaption {
            get {
                return this.OkCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OkCaptionField, value) != true)) {
                    this.OkCaptionField = value;
                    this.RaisePropertyChanged("OkCaption");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        public string ThemeCaption {
            get {
                return this.ThemeCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ThemeCaptionField, value) != true)) {
                    this.ThemeCaptionField = value;
                    this.RaisePropertyChanged("ThemeCaption");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        public string EndpointCaption {
            get {
                return this.EndpointCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.EndpointCaptionField, value) != true)) {
                    this.EndpointCaptionField = value;
                    this.RaisePropertyChanged("EndpointCaption");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        public string ErrRequired {
            get {
                return this.ErrRequiredField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrRequiredField, value) != true)) {
                    this.ErrRequiredField = value;
                    this.RaisePropertyChanged("ErrRequired");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        public string LoginTitle {
            get {
                return this.LoginTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginTitleField, value) != true)) {
                    this.LoginTitleField = value;
                    this.RaisePropertyChanged("LoginTitle");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        public string WinDialogError {
            get {
                return this.WinDialogErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.WinDialogErrorField, value) != true)) {
                    this.WinDialogErrorField = value;
                    this.RaisePropertyChanged("WinDialogError");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        public string LblFrmErrMsg {
            get {
                return this.LblFrmErrMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.LblFrmErrMsgField, value) != true)) {
                    this.LblFrmErrMsgField = value;
                    this.RaisePropertyChanged("LblFrmErrMsg");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        public string LblFrmErrSrc {
            get {
                return this.LblFrmErrSrcField;
            }
            set {
                if ((object.ReferenceEquals(this.LblFrmErrSrcField, value) != true)) {
                    this.LblFrmErrSrcField = value;
                    this.RaisePropertyChanged("LblFrmErrSrc");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        public string LblFrmErrStc {
            get {
                return this.LblFrmErrStcField;
            }
            set {
                if ((object.ReferenceEquals(this.LblFrmErrStcField, value) != true)) {
                    this.LblFrmErrStcField = value;
                    this.RaisePropertyChanged("LblFrmErrStc");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        public string LblFrmErrHlp {
            get {
                return this.LblFrmErrHlpField;
            }
            set {
                if ((object.ReferenceEquals(this.LblFrmErrHlpField, value) != true)) {
                    this.LblFrmErrHlpField = value;
                    this.RaisePropertyChanged("LblFrmErrHlp");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 17)]
        public string SrvErrLoginIncorrect {
            get {
                return this.SrvErrLoginIncorrectField;
            }
            set {
                if ((object.ReferenceEquals(this.SrvErrLoginIncorrectField, value) != true)) {
                    this.SrvErrLoginIncorrectField = value;
                    this.RaisePropertyChanged("SrvErrLoginIncorrect");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 18)]
        public string ErrFreezedObject {
            get {
                return this.ErrFreezedObjectField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrFreezedObjectField, value) != true)) {
                    this.ErrFreezedObjectField = value;
                    this.RaisePropertyChanged("ErrFreezedObject");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 19)]
        public string CloseCaption {
            get {
                return this.CloseCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CloseCaptionField, value) != true)) {
                    this.CloseCaptionField = value;
                    this.RaisePropertyChanged("CloseCaption");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                    while (((object)current != (object)previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler reduced = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, reduced, previous);
                }
                    while (((object)current != (object)previous));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
