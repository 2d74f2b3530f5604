using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TalmeRex {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyVPolicy")]
    [XmlRootAttribute(Namespace="http://TalmeRex", IsNullable=true, ElementName="PolicyVPolicy")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class PolicyVPolicy : INotifyPropertyChanged {
        
        private int calculPolicyID;
        
        private int calculPolicySituationID;
        
        private int validationPolicyID;
        
        private bool validationPolicyIDSpecified;
        
        private int validationPolicySituationID;
        
        private bool validationPolicySituationIDSpecified;
        
        private int validationClientID;
        
        private bool validationClientIDSpecified;
        
        private string validationActCode;
        
        private List<PolicyVRisk> risks;
        
        private bool fleetCreateDBInvoiceImediately;
        
        private bool fleetCreateDBInvoiceImediatelySpecified;
        
        private System.DateTime movementDate;
        
        private bool movementDateSpecified;
        
        private string endorsmentPatternCode;
        
        private PolicyVCancellationPolicy cancellation;
        
        private List<PolicyVInvoice> invoices;
        
        private bool incompleteSituation;
        
        private bool incompleteSituationSpecified;
        
        private PolicyVIntroducer introducer;

        private Dictionary<int,PolicyVRisk> _risks = new Dictionary<int, PolicyVRisk>();

        public PolicyVPolicy() {
        }

        public PolicyVPolicy(int calculPolicyID, int calculPolicySituationID, int validationPolicyID, bool validationPolicyIDSpecified, int validationPolicySituationID,
		                     bool validationPolicySituationIDSpecified, int validationClientID, bool validationClientIDSpecified, string validationActCode, List<PolicyVRisk> risks,
		                     bool fleetCreateDBInvoiceImediately, bool fleetCreateDBInvoiceImediatelySpecified, System.DateTime movementDate,
		                     bool movementDateSpecified, string endorsmentPatternCode, PolicyVCancellationPolicy cancellation, List<PolicyVInvoice> invoices,
		                     bool incompleteSituation, bool incompleteSituationSpecified, PolicyVIntroducer introducer) {
            this.calculPolicyID = calculPolicyID;
            this.calculPolicySituationID = calculPolicySituationID;
            this.validationPolicyID = validationPolicyID;
            this.validationPolicyIDSpecified = validationPolicyIDSpecified;
            this.validationPolicySituationID = validationPolicySituationID;
            this.validationPolicySituationIDSpecified = validationPolicySituationIDSpecified;
            this.validationClientID = validationClientID;
            this.validationClientIDSpecified = validationClientIDSpecified;
            this.validationActCode = validationActCode;
            this.risks = risks;
            this.fleetCreateDBInvoiceImediately = fleetCreateDBInvoiceImediately;
            this.fleetCreateDBInvoiceImediatelySpecified = fleetCreateDBInvoiceImediatelySpecified;
            this.movementDate = movementDate;
            this.movementDateSpecified = movementDateSpecified;
            this.endorsmentPatternCode = endorsmentPatternCode;
            this.cancellation = cancellation;
            this.invoices = invoices;
            this.incompleteSituation = incompleteSituation;
            this.incompleteSituationSpecified = incompleteSituationSpecified;
            this.introducer = introducer;
        }

        [XmlElementAttribute(Order=0, ElementName="CalculPolicyID")]
        public int CalculPolicyID {
            get {
                return this.calculPolicyID;
            }
            set {
                if ((this.calculPolicyID.Equals(value) != true)) {
                    this.calculPolicyID = value;
                    this.RaisePropertyChanged("CalculPolicyID");
                }
            }
        }

        [XmlElementAttribute(Order=1, ElementName="CalculPolicySituationID")]
        public int CalculPolicySituationID {
            get {
                return this.calculPolicySituationID;
            }
            set {
                if ((this.calculPolicySituationID.Equals(value) != true)) {
                    this.calculPolicySituationID = value;
                    this.RaisePropertyChanged("CalculPolicySituationID");
                }
            }
        }

        [XmlElementAttribute(Order=2, ElementName="ValidationPolicyID")]
        public int ValidationPolicyID {
            get {
                return this.validationPolicyID;
            }
            set {
                if ((this.validationPolicyID.Equals(value) != true)) {
                    this.validationPolicyID = value;
                    this.RaisePropertyChanged("ValidationPolicyID");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ValidationPolicyIDSpecified {
            get {
                return this.validationPolicyIDSpecified;
            }
            set {
                if ((this.validationPolicyIDSpecified.Equals(value) != true)) {
                    this.validationPolicyIDSpecified = value;
                    this.RaisePropertyChanged("ValidationPolicyIDSpecified");
                }
            }
        }
        
        [XmlElementAttribute(Order=3, ElementName="ValidationPolicySituationID")]
        public int ValidationPolicySituationID {
            get {
                return this.validationPolicySituationID;
            }
            set {
                if ((this.validationPolicySituationID.Equals(value) != true)) {
                    this.validationPolicySituationID = value;
                    this.RaisePropertyChanged("ValidationPolicySituationID");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ValidationPolicySituationIDSpecified {
            get {
                return this.validationPolicySituationIDSpecified;
            }
            set {
                if ((this.validationPolicySituationIDSpecified.Equals(value) != true)) {
                    this.validationPolicySituationIDSpecified = value;
                    this.RaisePropertyChanged("ValidationPolicySituationIDSpecified");
                }
            }
        }
        
        [XmlElementAttribute(Order=4, ElementName="ValidationClientID")]
        public int ValidationClientID {
            get {
                return this.validationClientID;
            }
            set {
                if ((this.validationClientID.Equals(value) != true)) {
                    this.validationClientID = value;
                    this.RaisePropertyChanged("ValidationClientID");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ValidationClientIDSpecified {
            get {
                return this.validationClientIDSpecified;
            }
            set {
                if ((this.validationClientIDSpecified.Equals(value) != true)) {
                    this.validationClientIDSpecified = value;
                    this.RaisePropertyChanged("ValidationClientIDSpecified");
                }
            }
        }
        
        [XmlElementAttribute(Order=5, ElementName="ValidationActCode")]
        public string ValidationActCode {
            get {
                return this.validationActCode;
            }
            set {
                if ((this.validationActCode != value)) {
                    this.validationActCode = value;
                    this.RaisePropertyChanged("ValidationActCode");
                }
            }
        }
        
        [XmlArrayAttribute(Order=6, ElementName="Risks")]
        [XmlArrayItemAttribute("Risk", IsNullable=false)]
        public List<PolicyVRisk> Risks {
            get {
                return this.risks;
            }
            set {
                if ((object.ReferenceEquals(this.risks, value) != true)) {
                    this.risks = value;
                    this.RaisePropertyChanged("Risks");
                }
            }
        }
        
        [XmlElementAttribute(Order=7, ElementName="FleetCreateDBInvoiceImediately")]
        public bool FleetCreateDBInvoiceImediately {
            get {
                return this.fleetCreateDBInvoiceImediately;
            }
            set {
                if ((this.fleetCreateDBInvoiceImediately.Equals(value) != true)) {
                    this.fleetCreateDBInvoiceImediately = value;
                    this.RaisePropertyChanged("FleetCreateDBInvoiceImediately");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool FleetCreateDBInvoiceImediatelySpecified {
            get {
                return this.fleetCreateDBInvoiceImediatelySpecified;
            }
            set {
                if ((this.fleetCreateDBInvoiceImediatelySpecified.Equals(value) != true)) {
                    this.fleetCreateDBInvoiceImediatelySpecified = value;
                    this.RaisePropertyChanged("FleetCreateDBInvoiceImediatelySpecified");
                }
            }
        }
        
        [XmlElementAttribute(Order=8, ElementName="MovementDate")]
        public System.DateTime MovementDate {
            get {
                return this.movementDate;
            }
            set {
                if ((this.movementDate.Equals(value) != true)) {
                    this.movementDate = value;
                    this.RaisePropertyChanged("MovementDate");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool MovementDateSpecified {
            get {
                return this.movementDateSpecified;
            }
            set {
                if ((this.movementDateSpecified.Equals(value) != true)) {
                    this.movementDateSpecified = value;
                    this.RaisePropertyChanged("MovementDateSpecified");
                }
            }
        }
        
        [XmlElementAttribute(Order=9, ElementName="EndorsmentPatternCode")]
        public string EndorsmentPatternCode {
            get {
                return this.endorsmentPatternCode;
            }
            set {
                if ((this.endorsmentPatternCode != value)) {
                    this.endorsmentPatternCode = value;
                    this.RaisePropertyChanged("EndorsmentPatternCode");
                }
            }
        }
        
        [XmlElementAttribute(Order=10, ElementName="Cancellation")]
        public PolicyVCancellationPolicy Cancellation {
            get {
                return this.cancellation;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Cancellation");
                }
                if ((object.ReferenceEquals(this.cancellation, value) != true)) {
                    this.cancellation = value;
                    this.RaisePropertyChanged("Cancellation");
                }
            }
        }
        
        [XmlArrayAttribute(Order=11, ElementName="Invoices")]
        [XmlArrayItemAttribute("Invoice", IsNullable=false)]
        public List<PolicyVInvoice> Invoices {
            get {
                return this.invoices;
            }
            set {
                if ((object.ReferenceEquals(this.invoices, value) != true)) {
                    this.invoices = value;
                    this.RaisePropertyChanged("Invoices");
                }
            }
        }
        
        [XmlElementAttribute(Order=12, ElementName="IncompleteSituation")]
        public bool IncompleteSituation {
            get {
                return this.incompleteSituation;
            }
            set {
                if ((this.incompleteSituation.Equals(value) != true)) {
                    this.incompleteSituation = value;
                    this.RaisePropertyChanged("IncompleteSituation");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool IncompleteSituationSpecified {
            get {
                return this.incompleteSituationSpecified;
            }
            set {
                if ((this.incompleteSituationSpecified.Equals(value) != true)) {
                    this.incompleteSituationSpecified = value;
                    this.RaisePropertyChanged("IncompleteSituationSpecified");
                }
            }
        }

        [XmlElementAttribute(Order=13, ElementName="Introducer")]
        public PolicyVIntroducer Introducer {
            get {
                return this.introducer;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Introducer");
                }
                if ((object.ReferenceEquals(this.introducer, value) != true)) {
                    this.introducer = value;
                    this.RaisePropertyChanged("Introducer");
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

        public void AddRisk(PolicyVRisk risk) {
            if (this.risks == null) {
                this.risks = new List<PolicyVRisk>();
            }
            _risks.Add(risk.ValidationRiskSituationID, risk);
            Risks.Add(risk);
        }
        
        public PolicyVRisk GetRisk(int riskSituationID) {
            if (!_risks.ContainsKey(riskSituationID) && Risks != null) {
                PolicyVRisk found = Risks.Find(r => r.ValidationRiskSituationID == riskSituationID);
                if (found != null) {
                    return found;
                }
            }
            return _risks[riskSituationID];
        }
        
        public void RemoveRisk(int riskSituationID) {
            Risks.Remove(GetRisk(riskSituationID));
            _risks.Remove(riskSituationID);
        }
        
        public bool ContainsRisk(int riskSituationID) {
            return _risks.ContainsKey(riskSituationID) || (Risks != null && Risks.Exists(r => r.ValidationRiskSituationID == riskSituationID));
        }
    }

}
