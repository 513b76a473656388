namespace GalroLin.Lib.Proxies.GalroLinService {
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GalroLinService.IGalroLinService")]
    public interface IGalroLinService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGalroLinService/GetMessage2", ReplyAction="http://tempuri.org/IGalroLinService/GetMessage2Response")]
        System.IAsyncResult BeginGetMessage2(GalroLin.Lib.Proxies.GalroLinService.GetMessageParameters parameters, System.AsyncCallback callback, object asyncState);
        
        GalroLin.Lib.Proxies.GalroLinService.MessageInfo2 EndGetMessage2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGalroLinService/GetVoteInfo", ReplyAction="http://tempuri.org/IGalroLinService/GetVoteInfoResponse")]
        System.IAsyncResult BeginGetVoteInfo(GalroLin.Lib.Proxies.GalroLinService.VoteInfoParameter parameter, System.AsyncCallback callback, object asyncState);
        
        GalroLin.Lib.Proxies.GalroLinService.VoteInfo EndGetVoteInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGalroLinService/Vote", ReplyAction="http://tempuri.org/IGalroLinService/VoteResponse")]
        System.IAsyncResult BeginVote(GalroLin.Lib.Proxies.GalroLinService.VoteParameter parameter, System.AsyncCallback callback, object asyncState);
        
        void EndVote(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetMessage2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetMessage2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GalroLin.Lib.Proxies.GalroLinService.MessageInfo2 Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GalroLin.Lib.Proxies.GalroLinService.MessageInfo2)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetVoteInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetVoteInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GalroLin.Lib.Proxies.GalroLinService.VoteInfo Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GalroLin.Lib.Proxies.GalroLinService.VoteInfo)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GalroLinServiceClient : System.ServiceModel.ClientBase<GalroLin.Lib.Proxies.GalroLinService.IGalroLinService>, GalroLin.Lib.Proxies.GalroLinService.IGalroLinService {
        
        private BeginOperationDelegate onBeginGetMessage2Delegate;
        
        private EndOperationDelegate onEndGetMessage2Delegate;
        
        private System.Threading.SendOrPostCallback onGetMessage2CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetVoteInfoDelegate;
        
        private EndOperationDelegate onEndGetVoteInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetVoteInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginVoteDelegate;
        
        private EndOperationDelegate onEndVoteDelegate;
        
        private System.Threading.SendOrPostCallback onVoteCompletedDelegate;
        
        
        public event System.EventHandler<GalroLin.Lib.Proxies.GalroLinService.GetMessage2CompletedEventArgs> GetMessage2Completed;
        
        public event System.EventHandler<GalroLin.Lib.Proxies.GalroLinService.GetVoteInfoCompletedEventArgs> GetVoteInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> VoteCompleted;
        
        public GalroLinServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult GalroLin.Lib.Proxies.GalroLinService.IGalroLinService.BeginGetMessage2(GalroLin.Lib.Proxies.GalroLinService.GetMessageParameters parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMessage2(parameters, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GalroLin.Lib.Proxies.GalroLinService.MessageInfo2 GalroLin.Lib.Proxies.GalroLinService.IGalroLinService.EndGetMessage2(System.IAsyncResult result) {
            return base.Channel.EndGetMessage2(result);
        }
        
        private System.IAsyncResult OnBeginGetMessage2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GalroLin.Lib.Proxies.GalroLinService.GetMessageParameters parameters = ((GalroLin.Lib.Proxies.GalroLinService.GetMessageParameters)(inValues[0]));
            return ((GalroLin.Lib.Proxies.GalroLinService.IGalroLinService)(this)).BeginGetMessage2(parameters, callback, asyncState);
        }
        
        private object[] OnEndGetMessage2(System.IAsyncResult result) {
            GalroLin.Lib.Proxies.GalroLinService.MessageInfo2 retVal = ((GalroLin.Lib.Proxies.GalroLinService.IGalroLinService)(this)).EndGetMessage2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMessage2Completed(object state) {
            if ((this.GetMessage2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMessage2Completed(this, new GalroLin.Lib.Proxies.GalroLinService.GetMessage2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMessage2Async(GalroLin.Lib.Proxies.GalroLinService.GetMessageParameters parameters) {
            this.GetMessage2Async(parameters, null);
        }
        
        public void GetMessage2Async(GalroLin.Lib.Proxies.GalroLinService.GetMessageParameters parameters, object userState) {
            if ((this.onBeginGetMessage2Delegate == null)) {
                this.onBeginGetMessage2Delegate = new BeginOperationDelegate(this.OnBeginGetMessage2);
            }
            if ((this.onEndGetMessage2Delegate == null)) {
                this.onEndGetMessage2Delegate = new EndOperationDelegate(this.OnEndGetMessage2);
            }
            if ((this.onGetMessage2CompletedDelegate == null)) {
                this.onGetMessage2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMessage2Completed);
            }
            base.InvokeAsync(this.onBeginGetMessage2Delegate, new object[] {
                        parameters}, this.onEndGetMessage2Delegate, this.onGetMessage2CompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult GalroLin.Lib.Proxies.GalroLinService.IGalroLinService.BeginGetVoteInfo(GalroLin.Lib.Proxies.GalroLinService.VoteInfoParameter parameter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVoteInfo(parameter, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GalroLin.Lib.Proxies.GalroLinService.VoteInfo GalroLin.Lib.Proxies.GalroLinService.IGalroLinService.EndGetVoteInfo(System.IAsyncResult result) {
            return base.Channel.EndGetVoteInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetVoteInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GalroLin.Lib.Proxies.GalroLinService.VoteInfoParameter parameter = ((GalroLin.Lib.Proxies.GalroLinService.VoteInfoParameter)(inValues[0]));
            return ((GalroLin.Lib.Proxies.GalroLinService.IGalroLinService)(this)).BeginGetVoteInfo(parameter, callback, asyncState);
        }
        
        private object[] OnEndGetVoteInfo(System.IAsyncResult result) {
            GalroLin.Lib.Proxies.GalroLinService.VoteInfo retVal = ((GalroLin.Lib.Proxies.GalroLinService.IGalroLinService)(this)).EndGetVoteInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVoteInfoCompleted(object state) {
            if ((this.GetVoteInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetVoteInfoCompleted(this, new GalroLin.Lib.Proxies.GalroLinService.GetVoteInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVoteInfoAsync(GalroLin.Lib.Proxies.GalroLinService.VoteInfoParameter parameter) {
            this.GetVoteInfoAsync(parameter, null);
        }
        
        public void GetVoteInfoAsync(GalroLin.Lib.Proxies.GalroLinService.VoteInfoParameter parameter, object userState) {
            if ((this.onBeginGetVoteInfoDelegate == null)) {
                this.onBeginGetVoteInfoDelegate = new BeginOperationDelegate(this.OnBeginGetVoteInfo);
            }
            if ((this.onEndGetVoteInfoDelegate == null)) {
                this.onEndGetVoteInfoDelegate = new EndOperationDelegate(this.OnEndGetVoteInfo);
            }
            if ((this.onGetVoteInfoCompletedDelegate == null)) {
                this.onGetVoteInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVoteInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetVoteInfoDelegate, new object[] {
                        parameter}, this.onEndGetVoteInfoDelegate, this.onGetVoteInfoCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult GalroLin.Lib.Proxies.GalroLinService.IGalroLinService.BeginVote(GalroLin.Lib.Proxies.GalroLinService.VoteParameter parameter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVote(parameter, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        void GalroLin.Lib.Proxies.GalroLinService.IGalroLinService.EndVote(System.IAsyncResult result) {
            base.Channel.EndVote(result);
        }
        
        private System.IAsyncResult OnBeginVote(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GalroLin.Lib.Proxies.GalroLinService.VoteParameter parameter = ((GalroLin.Lib.Proxies.GalroLinService.VoteParameter)(inValues[0]));
            return ((GalroLin.Lib.Proxies.GalroLinService.IGalroLinService)(this)).BeginVote(parameter, callback, asyncState);
        }
        
        private object[] OnEndVote(System.IAsyncResult result) {
            ((GalroLin.Lib.Proxies.GalroLinService.IGalroLinService)(this)).EndVote(result);
            return null;
        }
        
        private void OnVoteCompleted(object state) {
            if ((this.VoteCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.VoteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void VoteAsync(GalroLin.Lib.Proxies.GalroLinService.VoteParameter parameter) {
            this.VoteAsync(parameter, null);
        }
        
        public void VoteAsync(GalroLin.Lib.Proxies.GalroLinService.VoteParameter parameter, object userState) {
            if ((this.onBeginVoteDelegate == null)) {
                this.onBeginVoteDelegate = new BeginOperationDelegate(this.OnBeginVote);
            }
            if ((this.onEndVoteDelegate == null)) {
                this.onEndVoteDelegate = new EndOperationDelegate(this.OnEndVote);
            }
            if ((this.onVoteCompletedDelegate == null)) {
                this.onVoteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVoteCompleted);
            }
            base.InvokeAsync(this.onBeginVoteDelegate, new object[] {
                        parameter}, this.onEndVoteDelegate, this.onVoteCompletedDelegate, userState);
        }
        
        protected override GalroLin.Lib.Proxies.GalroLinService.IGalroLinService CreateChannel() {
            return new GalroLinServiceClientChannel(this);
        }
        
        private class GalroLinServiceClientChannel : ChannelBase<GalroLin.Lib.Proxies.GalroLinService.IGalroLinService>, GalroLin.Lib.Proxies.GalroLinService.IGalroLinService {
            
            public GalroLinServiceClientChannel(System.ServiceModel.ClientBase<GalroLin.Lib.Proxies.GalroLinService.IGalroLinService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetMessage2(GalroLin.Lib.Proxies.GalroLinService.GetMessageParameters parameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameters;
                System.IAsyncResult _result = base.BeginInvoke("GetMessage2", _args, callback, asyncState);
                return _result;
            }
            
            public GalroLin.Lib.Proxies.GalroLinService.MessageInfo2 EndGetMessage2(System.IAsyncResult result) {
                object[] _args = new object[0];
                GalroLin.Lib.Proxies.GalroLinService.MessageInfo2 _result = ((GalroLin.Lib.Proxies.GalroLinService.MessageInfo2)(base.EndInvoke("GetMessage2", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetVoteInfo(GalroLin.Lib.Proxies.GalroLinService.VoteInfoParameter parameter, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameter;
                System.IAsyncResult _result = base.BeginInvoke("GetVoteInfo", _args, callback, asyncState);
                return _result;
            }
            
            public GalroLin.Lib.Proxies.GalroLinService.VoteInfo EndGetVoteInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                GalroLin.Lib.Proxies.GalroLinService.VoteInfo _result = ((GalroLin.Lib.Proxies.GalroLinService.VoteInfo)(base.EndInvoke("GetVoteInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginVote(GalroLin.Lib.Proxies.GalroLinService.VoteParameter parameter, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameter;
                System.IAsyncResult _result = base.BeginInvoke("Vote", _args, callback, asyncState);
                return _result;
            }
            
            public void EndVote(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Vote", _args, result);
            }
        }
    }
}
