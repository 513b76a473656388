namespace GalroLin.Lib.Proxies.GalroLinService {
    using System;
    
    
    /// <summary>
    /// What an app tells the service when it asks for its message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMessageParameters", Namespace="http://schemas.datacontract.org/2004/07/GalroLin.Service")]
    public partial class GetMessageParameters : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AppInstanceIdField;
        
        private string ProductIdField;
        
        private string VersionField;
        
        private bool IsTrialField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppInstanceId {
            get {
                return this.AppInstanceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AppInstanceIdField, value) != true)) {
                    this.AppInstanceIdField = value;
                    this.RaisePropertyChanged("AppInstanceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductIdField, value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrial {
            get {
                return this.IsTrialField;
            }
            set {
                if ((this.IsTrialField.Equals(value) != true)) {
                    this.IsTrialField = value;
                    this.RaisePropertyChanged("IsTrial");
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
    
    /// <summary>
    /// The service's message to an app: settings and override flags.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageInfo2", Namespace="http://schemas.datacontract.org/2004/07/GalroLin.Service")]
    public partial class MessageInfo2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<GalroLin.Lib.Proxies.GalroLinService.ConfigProperty> ConfigPropertiesField;
        
        private int ServerOverrideFlagsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<GalroLin.Lib.Proxies.GalroLinService.ConfigProperty> ConfigProperties {
            get {
                return this.ConfigPropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfigPropertiesField, value) != true)) {
                    this.ConfigPropertiesField = value;
                    this.RaisePropertyChanged("ConfigProperties");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ServerOverrideFlags {
            get {
                return this.ServerOverrideFlagsField;
            }
            set {
                if ((this.ServerOverrideFlagsField.Equals(value) != true)) {
                    this.ServerOverrideFlagsField = value;
                    this.RaisePropertyChanged("ServerOverrideFlags");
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
    
    /// <summary>
    /// A setting the service sends, under the name of its [ServerConfigProperty].
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigProperty", Namespace="http://schemas.datacontract.org/2004/07/GalroLin.Service")]
    public partial class ConfigProperty : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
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
    
    /// <summary>
    /// What an app tells the service when it asks for the current poll.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoteInfoParameter", Namespace="http://schemas.datacontract.org/2004/07/GalroLin.Service")]
    public partial class VoteInfoParameter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GalroLin.Lib.ProductId ProductIdField;
        
        private string VersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GalroLin.Lib.ProductId ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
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
    
    /// <summary>
    /// The service's answer about polls; ProductVoteInfo is null when there is none.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoteInfo", Namespace="http://schemas.datacontract.org/2004/07/GalroLin.Service")]
    public partial class VoteInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GalroLin.Lib.Proxies.GalroLinService.ProductVoteInfo ProductVoteInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GalroLin.Lib.Proxies.GalroLinService.ProductVoteInfo ProductVoteInfo {
            get {
                return this.ProductVoteInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductVoteInfoField, value) != true)) {
                    this.ProductVoteInfoField = value;
                    this.RaisePropertyChanged("ProductVoteInfo");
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
    
    /// <summary>
    /// A poll: its question and the answers to choose from.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductVoteInfo", Namespace="http://schemas.datacontract.org/2004/07/GalroLin.Service")]
    public partial class ProductVoteInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int IdField;
        
        private string QuestionField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> AnswersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Question {
            get {
                return this.QuestionField;
            }
            set {
                if ((object.ReferenceEquals(this.QuestionField, value) != true)) {
                    this.QuestionField = value;
                    this.RaisePropertyChanged("Question");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Answers {
            get {
                return this.AnswersField;
            }
            set {
                if ((object.ReferenceEquals(this.AnswersField, value) != true)) {
                    this.AnswersField = value;
                    this.RaisePropertyChanged("Answers");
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
    
    /// <summary>
    /// A user's vote: the poll and the index of the answer chosen.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoteParameter", Namespace="http://schemas.datacontract.org/2004/07/GalroLin.Service")]
    public partial class VoteParameter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AppInstanceIdField;
        
        private GalroLin.Lib.ProductId ProductIdField;
        
        private int VoteIdField;
        
        private int AnswerField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppInstanceId {
            get {
                return this.AppInstanceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AppInstanceIdField, value) != true)) {
                    this.AppInstanceIdField = value;
                    this.RaisePropertyChanged("AppInstanceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GalroLin.Lib.ProductId ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VoteId {
            get {
                return this.VoteIdField;
            }
            set {
                if ((this.VoteIdField.Equals(value) != true)) {
                    this.VoteIdField = value;
                    this.RaisePropertyChanged("VoteId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Answer {
            get {
                return this.AnswerField;
            }
            set {
                if ((this.AnswerField.Equals(value) != true)) {
                    this.AnswerField = value;
                    this.RaisePropertyChanged("Answer");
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
