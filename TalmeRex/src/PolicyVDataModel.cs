using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TalmeRex {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://TalmeRex", TypeName="PolicyVRequestDataModel")]
    [XmlRootAttribute("PolicyVRequestDataModel", Namespace="http://TalmeRex", IsNullable=false)]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class PolicyVRequestDataModel : INotifyPropertyChanged {
        
        private string calculGuid;
        
        private PolicyCOperation operation;
        
        private List<PolicyVPolicy> policies;
        
        [XmlElementAttribute(Order=0, ElementName="CalculGuid")]
        public string CalculGuid {
            get {
                return this.calculGuid;
            }
            set {
                if ((this.calculGuid != value)) {
                    this.calculGuid = value;
                    this.RaisePropertyChanged("CalculGuid");
                }
            }
        }
        
        [XmlElementAttribute(Order=1, ElementName="Operation")]
        public PolicyCOperation Operation {
            get {
                return this.operation;
            }
            set {
                if ((this.operation.Equals(value) != true)) {
                    this.operation = value;
                    this.RaisePropertyChanged("Operation");
                }
            }
        }
        
        [XmlArrayAttribute(Order=2, ElementName="Policies")]
        [XmlArrayItemAttribute("Policy", IsNullable=false)]
        public List<PolicyVPolicy> Policies {
            get {
                return this.policies;
            }
            set {
                if ((object.ReferenceEquals(this.policies, value) != true)) {
                    this.policies = value;
                    this.RaisePropertyChanged("Policies");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyVRisk")]
    [XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="PolicyVRisk")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class PolicyVRisk : INotifyPropertyChanged {
        
        private int calculRiskSituationID;
        
        private int validationRiskSituationID;
        
        [XmlElementAttribute(Order=0, ElementName="CalculRiskSituationID")]
        public int CalculRiskSituationID {
            get {
                return this.calculRiskSituationID;
            }
            set {
                if ((this.calculRiskSituationID.Equals(value) != true)) {
                    this.calculRiskSituationID = value;
                    this.RaisePropertyChanged("CalculRiskSituationID");
                }
            }
        }
        
        [XmlElementAttribute(Order=1, ElementName="ValidationRiskSituationID")]
        public int ValidationRiskSituationID {
            get {
                return this.validationRiskSituationID;
            }
            set {
                if ((this.validationRiskSituationID.Equals(value) != true)) {
                    this.validationRiskSituationID = value;
                    this.RaisePropertyChanged("ValidationRiskSituationID");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyVInvoice")]
    [XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="PolicyVInvoice")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class PolicyVInvoice : INotifyPropertyChanged {
        
        private int invoiceID;
        
        [XmlElementAttribute(Order=0, ElementName="InvoiceID")]
        public int InvoiceID {
            get {
                return this.invoiceID;
            }
            set {
                if ((this.invoiceID.Equals(value) != true)) {
                    this.invoiceID = value;
                    this.RaisePropertyChanged("InvoiceID");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyVCancellationPolicy")]
    [XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="PolicyVCancellationPolicy")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class PolicyVCancellationPolicy {
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyVIntroducer")]
    [XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="PolicyVIntroducer")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class PolicyVIntroducer {
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyError")]
    [XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="PolicyError")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class PolicyError {
        
        [XmlElementAttribute(Order=0, ElementName="Code")]
        public string Code { get; set; }
        
        [XmlElementAttribute(Order=1, ElementName="PolicySituationID")]
        public int PolicySituationID { get; set; }
        
        [XmlElementAttribute(Order=2, ElementName="RiskSituationID")]
        public int RiskSituationID { get; set; }
        
        [XmlElementAttribute(Order=3, ElementName="Field")]
        public string Field { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyCOperation")]
    [XmlRootAttribute("PolicyCOperation", Namespace="http://TalmeRex", IsNullable=false)]
    [Serializable]
    public enum PolicyCOperation {
        
        [XmlEnumAttribute("Delete")]
        Delete,
        
        [XmlEnumAttribute("AMADM")]
        AMADM,
        
        [XmlEnumAttribute("AMEND")]
        AMEND,
        
        [XmlEnumAttribute("POL")]
        POL,
        
        [XmlEnumAttribute("QUOT")]
        QUOT,
        
        [XmlEnumAttribute("REGUL")]
        REGUL,
        
        [XmlEnumAttribute("REINST")]
        REINST,
        
        [XmlEnumAttribute("RENEW")]
        RENEW,
        
        [XmlEnumAttribute("RESIL")]
        RESIL,
        
        [XmlEnumAttribute("SUSP")]
        SUSP,
    }
}
