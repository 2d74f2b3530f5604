#pragma warning disable 1591

namespace TalmeRex {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://TalmeRex", TypeName="PolicyVResponseDataModel")]
    [System.Xml.Serialization.XmlRootAttribute("PolicyVResponseDataModel", Namespace="http://TalmeRex", IsNullable=false)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PolicyVResponseDataModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool isValidationOKField;

        private string productCodeField;
        
        private string calculGuidField;
        
        private List<PolicyVPolicy> policiesField;

        private List<PolicyError> errorsField;
        
        public PolicyVResponseDataModel() {
        }
        
        public PolicyVResponseDataModel(bool isValidationOK, string productCode, string calculGuid, List<PolicyVPolicy> policies, List<PolicyError> errors) {
            this.isValidationOKField = isValidationOK;
            this.productCodeField = productCode;
            this.calculGuidField = calculGuid;
            this.policiesField = policies;
            this.errorsField = errors;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="isValidationOK")]
        public bool IsValidationOK {
            get {
                return this.isValidationOKField;
            }
            set {
                if ((this.isValidationOKField.Equals(value) != true)) {
                    this.isValidationOKField = value;
                    this.RaisePropertyChanged("IsValidationOK");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="ProductCode")]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                if ((this.productCodeField != value)) {
                    this.productCodeField = value;
                    this.RaisePropertyChanged("ProductCode");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="CalculGuid")]
        public string CalculGuid {
            get {
                return this.calculGuidField;
            }
            set {
                if ((this.calculGuidField != value)) {
                    this.calculGuidField = value;
                    this.RaisePropertyChanged("CalculGuid");
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3, ElementName="Policies")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Policy", IsNullable=false)]
        public List<PolicyVPolicy> Policies {
            get {
                return this.policiesField;
            }
            set {
                if ((object.ReferenceEquals(this.policiesField, value) != true)) {
                    this.policiesField = value;
                    this.RaisePropertyChanged("Policies");
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=4, ElementName="Errors")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Error", IsNullable=false)]
        public List<PolicyError> Errors {
            get {
                return this.errorsField;
            }
            set {
                if ((object.ReferenceEquals(this.errorsField, value) != true)) {
                    this.errorsField = value;
                    this.RaisePropertyChanged("Errors");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private Dictionary<int, PolicyVPolicy> _policies = new Dictionary<int, PolicyVPolicy>();

        public void AddPolicy(PolicyVPolicy policy)
        {
            if (Policies == null)
                Policies = new List<PolicyVPolicy>();
            _policies.Add(policy.ValidationPolicySituationID, policy);
            Policies.Add(policy);
        }

        public PolicyVPolicy GetPolicy(int policySituationID)
        {
            return _policies[policySituationID];
        }

        public void RemovePolicy(int policySituationID)
        {
            Policies.Remove(_policies[policySituationID]);
            _policies.Remove(policySituationID);
        }

        public bool ContainsPolicy(int policySituationID)
        {
            return _policies.ContainsKey(policySituationID);
        }

        public Dictionary<int, int> GetPolicySituationsOldNew()
        {
            var ids = new Dictionary<int, int>();
            foreach (var policy in _policies.Values)
                ids.Add(policy.CalculPolicySituationID, policy.ValidationPolicySituationID);
            return ids;
        }

        public Dictionary<int, int> GetRisksSituationsOldNew()
        {
            var ids = new Dictionary<int, int>();
            foreach (var policy in _policies.Values)
            {
                if (policy.Risks == null)
                    continue;

                foreach (var risk in policy.Risks)
                    ids.Add(risk.CalculRiskSituationID, risk.ValidationRiskSituationID);
            }
            return ids;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://TalmeRex", TypeName="PolicyRDataModel")]
    [System.Xml.Serialization.XmlRootAttribute("PolicyRDataModel", Namespace="http://TalmeRex", IsNullable=false)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PolicyRDataModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string productCodeField;
        
        private string renewalDebitField;

        private string policyNumberField;

        private List<int> policiesSituationsListField;

        private PolicyRSummaryDataModel summaryField;

        private PolicyRValidateDataModel validateField;

        private PolicyRFlotteOptions flotteOptionsField;
        
        public PolicyRDataModel() {
        }
        
        public PolicyRDataModel(string productCode, string renewalDebit, string policyNumber, List<int> policiesSituationsList, PolicyRSummaryDataModel summary, PolicyRValidateDataModel validate, PolicyRFlotteOptions flotteOptions) {
            this.productCodeField = productCode;
            this.renewalDebitField = renewalDebit;
            this.policyNumberField = policyNumber;
            this.policiesSituationsListField = policiesSituationsList;
            this.summaryField = summary;
            this.validateField = validate;
            this.flotteOptionsField = flotteOptions;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="ProductCode")]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                if ((this.productCodeField != value)) {
                    this.productCodeField = value;
                    this.RaisePropertyChanged("ProductCode");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="RenewalDebit")]
        public string RenewalDebit {
            get {
                return this.renewalDebitField;
            }
            set {
                if ((this.renewalDebitField != value)) {
                    this.renewalDebitField = value;
                    this.RaisePropertyChanged("RenewalDebit");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="PolicyNumber")]
        public string PolicyNumber {
            get {
                return this.policyNumberField;
            }
            set {
                if ((this.policyNumberField != value)) {
                    this.policyNumberField = value;
                    this.RaisePropertyChanged("PolicyNumber");
                }
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3, ElementName="PoliciesSituationsList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("IDs", IsNullable=false)]
        public List<int> PoliciesSituationsList {
            get {
                return this.policiesSituationsListField;
            }
            set {
                if ((object.ReferenceEquals(this.policiesSituationsListField, value) != true)) {
                    this.policiesSituationsListField = value;
                    this.RaisePropertyChanged("PoliciesSituationsList");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4, ElementName="Summary")]
        public PolicyRSummaryDataModel Summary {
            get {
                return this.summaryField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Summary");
                }
                if ((object.ReferenceEquals(this.summaryField, value) != true)) {
                    this.summaryField = value;
                    this.RaisePropertyChanged("Summary");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5, ElementName="Validate")]
        public PolicyRValidateDataModel Validate {
            get {
                return this.validateField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Validate");
                }
                if ((object.ReferenceEquals(this.validateField, value) != true)) {
                    this.validateField = value;
                    this.RaisePropertyChanged("Validate");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, ElementName="FlotteOptions")]
        public PolicyRFlotteOptions FlotteOptions {
            get {
                return this.flotteOptionsField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FlotteOptions");
                }
                if ((object.ReferenceEquals(this.flotteOptionsField, value) != true)) {
                    this.flotteOptionsField = value;
                    this.RaisePropertyChanged("FlotteOptions");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyRFlotteOptions")]
    [System.Xml.Serialization.XmlRootAttribute("PolicyRFlotteOptions", Namespace="http://TalmeRex", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PolicyRFlotteOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool onlySendDataIfOnePolicyAndPrincipalRenewalField;
        
        private PolicyRPolicyBonus newBonusField;
        
        public PolicyRFlotteOptions() {
        }
        
        public PolicyRFlotteOptions(bool onlySendDataIfOnePolicyAndPrincipalRenewal, PolicyRPolicyBonus newBonus) {
            this.onlySendDataIfOnePolicyAndPrincipalRenewalField = onlySendDataIfOnePolicyAndPrincipalRenewal;
            this.newBonusField = newBonus;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="OnlySendDataIfOnePolicyAndPrincipalRenewal")]
        public bool OnlySendDataIfOnePolicyAndPrincipalRenewal {
            get {
                return this.onlySendDataIfOnePolicyAndPrincipalRenewalField;
            }
            set {
                if ((this.onlySendDataIfOnePolicyAndPrincipalRenewalField.Equals(value) != true)) {
                    this.onlySendDataIfOnePolicyAndPrincipalRenewalField = value;
                    this.RaisePropertyChanged("OnlySendDataIfOnePolicyAndPrincipalRenewal");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="NewBonus")]
        public PolicyRPolicyBonus NewBonus {
            get {
                return this.newBonusField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("NewBonus");
                }
                if ((object.ReferenceEquals(this.newBonusField, value) != true)) {
                    this.newBonusField = value;
                    this.RaisePropertyChanged("NewBonus");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyRPolicyBonus")]
    [System.Xml.Serialization.XmlRootAttribute("PolicyRPolicyBonus", Namespace="http://TalmeRex", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PolicyRPolicyBonus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool forceBonusValueField;

        private decimal bonusCoefficientField;

        private byte bonus050YearsField;
        
        public PolicyRPolicyBonus() {
        }
        
        public PolicyRPolicyBonus(bool forceBonusValue, decimal bonusCoefficient, byte bonus050Years) {
            this.forceBonusValueField = forceBonusValue;
            this.bonusCoefficientField = bonusCoefficient;
            this.bonus050YearsField = bonus050Years;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="ForceBonusValue")]
        public bool ForceBonusValue {
            get {
                return this.forceBonusValueField;
            }
            set {
                if ((this.forceBonusValueField.Equals(value) != true)) {
                    this.forceBonusValueField = value;
                    this.RaisePropertyChanged("ForceBonusValue");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="BonusCoefficient")]
        public decimal BonusCoefficient {
            get {
                return this.bonusCoefficientField;
            }
            set {
                if ((this.bonusCoefficientField.Equals(value) != true)) {
                    this.bonusCoefficientField = value;
                    this.RaisePropertyChanged("BonusCoefficient");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="Bonus050Years")]
        public byte Bonus050Years {
            get {
                return this.bonus050YearsField;
            }
            set {
                if ((this.bonus050YearsField.Equals(value) != true)) {
                    this.bonus050YearsField = value;
                    this.RaisePropertyChanged("Bonus050Years");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyRValidateDataModel")]
    [System.Xml.Serialization.XmlRootAttribute("PolicyRValidateDataModel", Namespace="http://TalmeRex", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PolicyRValidateDataModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool doValidateDirectlyField;

        private bool doValidateAfterSummaryField;

        private int summaryBatchIdField;
        
        public PolicyRValidateDataModel() {
        }
        
        public PolicyRValidateDataModel(bool doValidateDirectly, bool doValidateAfterSummary, int summaryBatchId) {
            this.doValidateDirectlyField = doValidateDirectly;
            this.doValidateAfterSummaryField = doValidateAfterSummary;
            this.summaryBatchIdField = summaryBatchId;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="DoValidateDirectly")]
        public bool DoValidateDirectly {
            get {
                return this.doValidateDirectlyField;
            }
            set {
                if ((this.doValidateDirectlyField.Equals(value) != true)) {
                    this.doValidateDirectlyField = value;
                    this.RaisePropertyChanged("DoValidateDirectly");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="DoValidateAfterSummary")]
        public bool DoValidateAfterSummary {
            get {
                return this.doValidateAfterSummaryField;
            }
            set {
                if ((this.doValidateAfterSummaryField.Equals(value) != true)) {
                    this.doValidateAfterSummaryField = value;
                    this.RaisePropertyChanged("DoValidateAfterSummary");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="SummaryBatchId")]
        public int SummaryBatchId {
            get {
                return this.summaryBatchIdField;
            }
            set {
                if ((this.summaryBatchIdField.Equals(value) != true)) {
                    this.summaryBatchIdField = value;
                    this.RaisePropertyChanged("SummaryBatchId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TalmeRex", TypeName="PolicyRSummaryDataModel")]
    [System.Xml.Serialization.XmlRootAttribute("PolicyRSummaryDataModel", Namespace="http://TalmeRex", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PolicyRSummaryDataModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool doSummaryField;

        private bool onlyAnomaliesField;

        private bool withAnomaliesField;

        private bool withoutAnomaliesField;
        
        public PolicyRSummaryDataModel() {
        }
        
        public PolicyRSummaryDataModel(bool doSummary, bool onlyAnomalies, bool withAnomalies, bool withoutAnomalies) {
            this.doSummaryField = doSummary;
            this.onlyAnomaliesField = onlyAnomalies;
            this.withAnomaliesField = withAnomalies;
            this.withoutAnomaliesField = withoutAnomalies;
        }
        
        [System.Xml.Serialization.XmlElement(Order=0, ElementName="DoSummary")]
        public bool DoSummary {
            get {
                return this.doSummaryField;
            }
            set {
                if ((this.doSummaryField.Equals(value) != true)) {
                    this.doSummaryField = value;
                    this.RaisePropertyChanged("DoSummary");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=1, ElementName="OnlyAnomalies")]
        public bool OnlyAnomalies {
            get {
                return this.onlyAnomaliesField;
            }
            set {
                if ((this.onlyAnomaliesField.Equals(value) != true)) {
                    this.onlyAnomaliesField = value;
                    this.RaisePropertyChanged("OnlyAnomalies");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=2, ElementName="WithAnomalies")]
        public bool WithAnomalies {
            get {
                return this.withAnomaliesField;
            }
            set {
                if ((this.withAnomaliesField.Equals(value) != true)) {
                    this.withAnomaliesField = value;
                    this.RaisePropertyChanged("WithAnomalies");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=3, ElementName="WithoutAnomalies")]
        public bool WithoutAnomalies {
            get {
                return this.withoutAnomaliesField;
            }
            set {
                if ((this.withoutAnomaliesField.Equals(value) != true)) {
                    this.withoutAnomaliesField = value;
                    this.RaisePropertyChanged("WithoutAnomalies");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ttserver.example", TypeName="TTServerRequest")]
    [System.Xml.Serialization.XmlRootAttribute("TTServerRequest", Namespace="http://ttserver.example", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TTServerRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private List<TTWordDocumentRequest> documentsField;
        
        private TTServerRequestType typeField;
        
        public TTServerRequest() {
        }
        
        public TTServerRequest(List<TTWordDocumentRequest> documents, TTServerRequestType type) {
            this.documentsField = documents;
            this.typeField = type;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0, ElementName="Documents")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Document", IsNullable=false)]
        public List<TTWordDocumentRequest> Documents {
            get {
                return this.documentsField;
            }
            set {
                if ((object.ReferenceEquals(this.documentsField, value) != true)) {
                    this.documentsField = value;
                    this.RaisePropertyChanged("Documents");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        public TTServerRequestType Type {
            get {
                return this.typeField;
            }
            set {
                if ((this.typeField.Equals(value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
