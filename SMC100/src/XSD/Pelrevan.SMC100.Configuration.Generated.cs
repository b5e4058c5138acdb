namespace XSD {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Pelrevan.SMC100.Configuration", Namespace="", IsNullable=false)]
    public class PelrevanSMC100Configuration : System.ComponentModel.INotifyPropertyChanged {
        
        private PelrevanSMC100ConfigurationLoggingConfiguration loggingConfigurationField;
        
        private PelrevanSMC100ConfigurationInstrumentInformation instrumentInformationField;
        
        private PelrevanSMC100ConfigurationDiagnostics diagnosticsField;
        
        private PelrevanSMC100ConfigurationModels modelsField;
        
        private PelrevanSMC100ConfigurationSelectedAddress selectedAddressField;
        
        private PelrevanSMC100ConfigurationMemorizedPositions memorizedPositionsField;
        
        /// <remarks/>
        public PelrevanSMC100ConfigurationLoggingConfiguration LoggingConfiguration {
            get {
                return this.loggingConfigurationField;
            }
            set {
                this.loggingConfigurationField = value;
                this.RaisePropertyChanged("LoggingConfiguration");
            }
        }
        
        /// <remarks/>
        public PelrevanSMC100ConfigurationInstrumentInformation InstrumentInformation {
            get {
                return this.instrumentInformationField;
            }
            set {
                this.instrumentInformationField = value;
                this.RaisePropertyChanged("InstrumentInformation");
            }
        }
        
        /// <remarks/>
        public PelrevanSMC100ConfigurationDiagnostics Diagnostics {
            get {
                return this.diagnosticsField;
            }
            set {
                this.diagnosticsField = value;
                this.RaisePropertyChanged("Diagnostics");
            }
        }
        
        /// <remarks/>
        public PelrevanSMC100ConfigurationModels Models {
            get {
                return this.modelsField;
            }
            set {
                this.modelsField = value;
                this.RaisePropertyChanged("Models");
            }
        }
        
        /// <remarks/>
        public PelrevanSMC100ConfigurationSelectedAddress SelectedAddress {
            get {
                return this.selectedAddressField;
            }
            set {
                this.selectedAddressField = value;
                this.RaisePropertyChanged("SelectedAddress");
            }
        }
        
        /// <remarks/>
        public PelrevanSMC100ConfigurationMemorizedPositions MemorizedPositions {
            get {
                return this.memorizedPositionsField;
            }
            set {
                this.memorizedPositionsField = value;
                this.RaisePropertyChanged("MemorizedPositions");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PelrevanSMC100ConfigurationLoggingConfiguration : System.ComponentModel.INotifyPropertyChanged {
        
        private string logFileNameField;
        
        private string logPathField;
        
        private byte[] permissionField;
        
        private PelrevanSMC100ConfigurationLoggingConfigurationLevel levelField;
        
        public PelrevanSMC100ConfigurationLoggingConfiguration() {
            this.logFileNameField = "Pelrevan.SMC100.Log";
            this.logPathField = "\\\\Log";
            this.levelField = PelrevanSMC100ConfigurationLoggingConfigurationLevel.Trace;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Pelrevan.SMC100.Log")]
        public string LogFileName {
            get {
                return this.logFileNameField;
            }
            set {
                this.logFileNameField = value;
                this.RaisePropertyChanged("LogFileName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("\\\\Log")]
        public string LogPath {
            get {
                return this.logPathField;
            }
            set {
                this.logPathField = value;
                this.RaisePropertyChanged("LogPath");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] Permission {
            get {
                return this.permissionField;
            }
            set {
                this.permissionField = value;
                this.RaisePropertyChanged("Permission");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(PelrevanSMC100ConfigurationLoggingConfigurationLevel.Trace)]
        public PelrevanSMC100ConfigurationLoggingConfigurationLevel Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
                this.RaisePropertyChanged("Level");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum PelrevanSMC100ConfigurationLoggingConfigurationLevel {
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Info,
        
        /// <remarks/>
        Trace,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PelrevanSMC100ConfigurationInstrumentInformation : System.ComponentModel.INotifyPropertyChanged {
        
        private int pollingIntervalField;
        
        private int nbDigitsField;
        
        public PelrevanSMC100ConfigurationInstrumentInformation() {
            this.pollingIntervalField = 200;
            this.nbDigitsField = 6;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(200)]
        public int PollingInterval {
            get {
                return this.pollingIntervalField;
            }
            set {
                this.pollingIntervalField = value;
                this.RaisePropertyChanged("PollingInterval");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(6)]
        public int NbDigits {
            get {
                return this.nbDigitsField;
            }
            set {
                this.nbDigitsField = value;
                this.RaisePropertyChanged("NbDigits");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PelrevanSMC100ConfigurationDiagnostics : System.ComponentModel.INotifyPropertyChanged {
        
        private int delayField;
        
        public PelrevanSMC100ConfigurationDiagnostics() {
            this.delayField = 1000;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1000)]
        public int Delay {
            get {
                return this.delayField;
            }
            set {
                this.delayField = value;
                this.RaisePropertyChanged("Delay");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PelrevanSMC100ConfigurationModels : System.ComponentModel.INotifyPropertyChanged {
        
        private PelrevanSMC100ConfigurationModelsInstrumentInfo instrumentInfoField;
        
        /// <remarks/>
        public PelrevanSMC100ConfigurationModelsInstrumentInfo InstrumentInfo {
            get {
                return this.instrumentInfoField;
            }
            set {
                this.instrumentInfoField = value;
                this.RaisePropertyChanged("InstrumentInfo");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PelrevanSMC100ConfigurationModelsInstrumentInfo : System.ComponentModel.INotifyPropertyChanged {
        
        private string instrumentTypeField;
        
        private int noOfInstrumentsField;
        
        private bool noOfInstrumentsFieldSpecified;
        
        private PelrevanSMC100ConfigurationModelsInstrumentInfoCommunicationChannel communicationChannelField;
        
        public PelrevanSMC100ConfigurationModelsInstrumentInfo() {
            this.instrumentTypeField = "SMC100CC, SMC100PP";
            this.noOfInstrumentsField = 1;
            this.communicationChannelField = PelrevanSMC100ConfigurationModelsInstrumentInfoCommunicationChannel.RS232;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InstrumentType {
            get {
                return this.instrumentTypeField;
            }
            set {
                this.instrumentTypeField = value;
                this.RaisePropertyChanged("InstrumentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NoOfInstruments {
            get {
                return this.noOfInstrumentsField;
            }
            set {
                this.noOfInstrumentsField = value;
                this.RaisePropertyChanged("NoOfInstruments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoOfInstrumentsSpecified {
            get {
                return this.noOfInstrumentsFieldSpecified;
            }
            set {
                this.noOfInstrumentsFieldSpecified = value;
                this.RaisePropertyChanged("NoOfInstrumentsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(PelrevanSMC100ConfigurationModelsInstrumentInfoCommunicationChannel.RS232)]
        public PelrevanSMC100ConfigurationModelsInstrumentInfoCommunicationChannel CommunicationChannel {
            get {
                return this.communicationChannelField;
            }
            set {
                this.communicationChannelField = value;
                this.RaisePropertyChanged("CommunicationChannel");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum PelrevanSMC100ConfigurationModelsInstrumentInfoCommunicationChannel {
        
        /// <remarks/>
        RS232,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PelrevanSMC100ConfigurationSelectedAddress : System.ComponentModel.INotifyPropertyChanged {
        
        private string controllerAddressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ControllerAddress {
            get {
                return this.controllerAddressField;
            }
            set {
                this.controllerAddressField = value;
                this.RaisePropertyChanged("ControllerAddress");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PelrevanSMC100ConfigurationMemorizedPositions : System.ComponentModel.INotifyPropertyChanged {
        
        private int bufferDepthField;
        
        private string rollingBuffer1Field;
        
        private string rollingBuffer2Field;
        
        private string rollingBuffer3Field;
        
        private string rollingBuffer4Field;
        
        private string rollingBuffer5Field;
        
        private string rollingBuffer6Field;
        
        private string rollingBuffer7Field;
        
        private string rollingBuffer8Field;
        
        private string rollingBuffer9Field;
        
        private string rollingBuffer10Field;
        
        private string rollingBuffer11Field;
        
        private string rollingBuffer12Field;
        
        private string rollingBuffer13Field;
        
        private string rollingBuffer14Field;
        
        private string rollingBuffer15Field;
        
        private string rollingBuffer16Field;
        
        private string rollingBuffer17Field;
        
        private string rollingBuffer18Field;
        
        private string rollingBuffer19Field;
        
        private string rollingBuffer20Field;
        
        private string rollingBuffer21Field;
        
        private string rollingBuffer22Field;
        
        private string rollingBuffer23Field;
        
        private string rollingBuffer24Field;
        
        private string rollingBuffer25Field;
        
        private string rollingBuffer26Field;
        
        private string rollingBuffer27Field;
        
        private string rollingBuffer28Field;
        
        private string rollingBuffer29Field;
        
        private string rollingBuffer30Field;
        
        private string rollingBuffer31Field;
        
        public PelrevanSMC100ConfigurationMemorizedPositions() {
            this.bufferDepthField = 5;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(5)]
        public int BufferDepth {
            get {
                return this.bufferDepthField;
            }
            set {
                this.bufferDepthField = value;
                this.RaisePropertyChanged("BufferDepth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer1 {
            get {
                return this.rollingBuffer1Field;
            }
            set {
                this.rollingBuffer1Field = value;
                this.RaisePropertyChanged("RollingBuffer1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer2 {
            get {
                return this.rollingBuffer2Field;
            }
            set {
                this.rollingBuffer2Field = value;
                this.RaisePropertyChanged("RollingBuffer2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer3 {
            get {
                return this.rollingBuffer3Field;
            }
            set {
                this.rollingBuffer3Field = value;
                this.RaisePropertyChanged("RollingBuffer3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer4 {
            get {
                return this.rollingBuffer4Field;
            }
            set {
                this.rollingBuffer4Field = value;
                this.RaisePropertyChanged("RollingBuffer4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer5 {
            get {
                return this.rollingBuffer5Field;
            }
            set {
                this.rollingBuffer5Field = value;
                this.RaisePropertyChanged("RollingBuffer5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer6 {
            get {
                return this.rollingBuffer6Field;
            }
            set {
                this.rollingBuffer6Field = value;
                this.RaisePropertyChanged("RollingBuffer6");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer7 {
            get {
                return this.rollingBuffer7Field;
            }
            set {
                this.rollingBuffer7Field = value;
                this.RaisePropertyChanged("RollingBuffer7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer8 {
            get {
                return this.rollingBuffer8Field;
            }
            set {
                this.rollingBuffer8Field = value;
                this.RaisePropertyChanged("RollingBuffer8");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer9 {
            get {
                return this.rollingBuffer9Field;
            }
            set {
                this.rollingBuffer9Field = value;
                this.RaisePropertyChanged("RollingBuffer9");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer10 {
            get {
                return this.rollingBuffer10Field;
            }
            set {
                this.rollingBuffer10Field = value;
                this.RaisePropertyChanged("RollingBuffer10");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer11 {
            get {
                return this.rollingBuffer11Field;
            }
            set {
                this.rollingBuffer11Field = value;
                this.RaisePropertyChanged("RollingBuffer11");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer12 {
            get {
                return this.rollingBuffer12Field;
            }
            set {
                this.rollingBuffer12Field = value;
                this.RaisePropertyChanged("RollingBuffer12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer13 {
            get {
                return this.rollingBuffer13Field;
            }
            set {
                this.rollingBuffer13Field = value;
                this.RaisePropertyChanged("RollingBuffer13");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer14 {
            get {
                return this.rollingBuffer14Field;
            }
            set {
                this.rollingBuffer14Field = value;
                this.RaisePropertyChanged("RollingBuffer14");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer15 {
            get {
                return this.rollingBuffer15Field;
            }
            set {
                this.rollingBuffer15Field = value;
                this.RaisePropertyChanged("RollingBuffer15");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer16 {
            get {
                return this.rollingBuffer16Field;
            }
            set {
                this.rollingBuffer16Field = value;
                this.RaisePropertyChanged("RollingBuffer16");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer17 {
            get {
                return this.rollingBuffer17Field;
            }
            set {
                this.rollingBuffer17Field = value;
                this.RaisePropertyChanged("RollingBuffer17");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer18 {
            get {
                return this.rollingBuffer18Field;
            }
            set {
                this.rollingBuffer18Field = value;
                this.RaisePropertyChanged("RollingBuffer18");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer19 {
            get {
                return this.rollingBuffer19Field;
            }
            set {
                this.rollingBuffer19Field = value;
                this.RaisePropertyChanged("RollingBuffer19");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer20 {
            get {
                return this.rollingBuffer20Field;
            }
            set {
                this.rollingBuffer20Field = value;
                this.RaisePropertyChanged("RollingBuffer20");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer21 {
            get {
                return this.rollingBuffer21Field;
            }
            set {
                this.rollingBuffer21Field = value;
                this.RaisePropertyChanged("RollingBuffer21");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer22 {
            get {
                return this.rollingBuffer22Field;
            }
            set {
                this.rollingBuffer22Field = value;
                this.RaisePropertyChanged("RollingBuffer22");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer23 {
            get {
                return this.rollingBuffer23Field;
            }
            set {
                this.rollingBuffer23Field = value;
                this.RaisePropertyChanged("RollingBuffer23");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer24 {
            get {
                return this.rollingBuffer24Field;
            }
            set {
                this.rollingBuffer24Field = value;
                this.RaisePropertyChanged("RollingBuffer24");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer25 {
            get {
                return this.rollingBuffer25Field;
            }
            set {
                this.rollingBuffer25Field = value;
                this.RaisePropertyChanged("RollingBuffer25");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer26 {
            get {
                return this.rollingBuffer26Field;
            }
            set {
                this.rollingBuffer26Field = value;
                this.RaisePropertyChanged("RollingBuffer26");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer27 {
            get {
                return this.rollingBuffer27Field;
            }
            set {
                this.rollingBuffer27Field = value;
                this.RaisePropertyChanged("RollingBuffer27");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer28 {
            get {
                return this.rollingBuffer28Field;
            }
            set {
                this.rollingBuffer28Field = value;
                this.RaisePropertyChanged("RollingBuffer28");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer29 {
            get {
                return this.rollingBuffer29Field;
            }
            set {
                this.rollingBuffer29Field = value;
                this.RaisePropertyChanged("RollingBuffer29");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer30 {
            get {
                return this.rollingBuffer30Field;
            }
            set {
                this.rollingBuffer30Field = value;
                this.RaisePropertyChanged("RollingBuffer30");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RollingBuffer31 {
            get {
                return this.rollingBuffer31Field;
            }
            set {
                this.rollingBuffer31Field = value;
                this.RaisePropertyChanged("RollingBuffer31");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
