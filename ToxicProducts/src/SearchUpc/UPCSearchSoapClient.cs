namespace ToxicProducts.SearchUpc {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UPCSearchSoapClient : System.ServiceModel.ClientBase<ToxicProducts.SearchUpc.UPCSearchSoap>, ToxicProducts.SearchUpc.UPCSearchSoap {
        
        private BeginOperationDelegate onBeginGetProductDelegate;
        
        private EndOperationDelegate onEndGetProductDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetProductJSONDelegate;
        
        private EndOperationDelegate onEndGetProductJSONDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductJSONCompletedDelegate;
        
        private BeginOperationDelegate onBeginValidateDelegate;
        
        private EndOperationDelegate onEndValidateDelegate;
        
        private System.Threading.SendOrPostCallback onValidateCompletedDelegate;
        
        private BeginOperationDelegate onBeginConvertToUPCADelegate;
        
        private EndOperationDelegate onEndConvertToUPCADelegate;
        
        private System.Threading.SendOrPostCallback onConvertToUPCACompletedDelegate;
        
        private BeginOperationDelegate onBeginGenerateBarcodeDelegate;
        
        private EndOperationDelegate onEndGenerateBarcodeDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateBarcodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSuggestProductDelegate;
        
        private EndOperationDelegate onEndSuggestProductDelegate;
        
        private System.Threading.SendOrPostCallback onSuggestProductCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        
        public event System.EventHandler<ToxicProducts.SearchUpc.GetProductCompletedEventArgs> GetProductCompleted;
        
        public event System.EventHandler<ToxicProducts.SearchUpc.GetProductJSONCompletedEventArgs> GetProductJSONCompleted;
        
        public event System.EventHandler<ToxicProducts.SearchUpc.ValidateCompletedEventArgs> ValidateCompleted;
        
        public event System.EventHandler<ToxicProducts.SearchUpc.ConvertToUPCACompletedEventArgs> ConvertToUPCACompleted;
        
        public event System.EventHandler<ToxicProducts.SearchUpc.GenerateBarcodeCompletedEventArgs> GenerateBarcodeCompleted;
        
        public event System.EventHandler<ToxicProducts.SearchUpc.SuggestProductCompletedEventArgs> SuggestProductCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public UPCSearchSoapClient() {
        }
        
#if SILVERLIGHT
        public UPCSearchSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UPCSearchSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UPCSearchSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
#endif
        public UPCSearchSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an" +
                            " HttpCookieContainerBindingElement.");
                }
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ToxicProducts.SearchUpc.UPCSearchSoap.BeginGetProduct(ToxicProducts.SearchUpc.GetProductRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProduct(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetProduct(string upc, string accesstoken, System.AsyncCallback callback, object asyncState) {
            ToxicProducts.SearchUpc.GetProductRequest inValue = new ToxicProducts.SearchUpc.GetProductRequest();
            inValue.Body = new ToxicProducts.SearchUpc.GetProductRequestBody();
            inValue.Body.upc = upc;
            inValue.Body.accesstoken = accesstoken;
            return ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).BeginGetProduct(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ToxicProducts.SearchUpc.GetProductResponse ToxicProducts.SearchUpc.UPCSearchSoap.EndGetProduct(System.IAsyncResult result) {
            return base.Channel.EndGetProduct(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private string EndGetProduct(System.IAsyncResult result) {
            ToxicProducts.SearchUpc.GetProductResponse retVal = ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).EndGetProduct(result);
            return retVal.Body.GetProductResult;
        }
        
        private System.IAsyncResult OnBeginGetProduct(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string upc = ((string)(inValues[0]));
            string accesstoken = ((string)(inValues[1]));
            return this.BeginGetProduct(upc, accesstoken, callback, asyncState);
        }
        
        private object[] OnEndGetProduct(System.IAsyncResult result) {
            string retVal = this.EndGetProduct(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProductCompleted(object state) {
            if ((this.GetProductCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProductCompleted(this, new ToxicProducts.SearchUpc.GetProductCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProductAsync(string upc, string accesstoken) {
            this.GetProductAsync(upc, accesstoken, null);
        }
        
        public void GetProductAsync(string upc, string accesstoken, object userState) {
            if ((this.onBeginGetProductDelegate == null)) {
                this.onBeginGetProductDelegate = new BeginOperationDelegate(this.OnBeginGetProduct);
            }
            if ((this.onEndGetProductDelegate == null)) {
                this.onEndGetProductDelegate = new EndOperationDelegate(this.OnEndGetProduct);
            }
            if ((this.onGetProductCompletedDelegate == null)) {
                this.onGetProductCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProductCompleted);
            }
            base.InvokeAsync(this.onBeginGetProductDelegate, new object[] {
                        upc,
                        accesstoken}, this.onEndGetProductDelegate, this.onGetProductCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ToxicProducts.SearchUpc.UPCSearchSoap.BeginGetProductJSON(ToxicProducts.SearchUpc.GetProductJSONRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProductJSON(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetProductJSON(string upc, string accesstoken, System.AsyncCallback callback, object asyncState) {
            ToxicProducts.SearchUpc.GetProductJSONRequest inValue = new ToxicProducts.SearchUpc.GetProductJSONRequest();
            inValue.Body = new ToxicProducts.SearchUpc.GetProductJSONRequestBody();
            inValue.Body.upc = upc;
            inValue.Body.accesstoken = accesstoken;
            return ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).BeginGetProductJSON(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ToxicProducts.SearchUpc.GetProductJSONResponse ToxicProducts.SearchUpc.UPCSearchSoap.EndGetProductJSON(System.IAsyncResult result) {
            return base.Channel.EndGetProductJSON(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private string EndGetProductJSON(System.IAsyncResult result) {
            ToxicProducts.SearchUpc.GetProductJSONResponse retVal = ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).EndGetProductJSON(result);
            return retVal.Body.GetProductJSONResult;
        }
        
        private System.IAsyncResult OnBeginGetProductJSON(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string upc = ((string)(inValues[0]));
            string accesstoken = ((string)(inValues[1]));
            return this.BeginGetProductJSON(upc, accesstoken, callback, asyncState);
        }
        
        private object[] OnEndGetProductJSON(System.IAsyncResult result) {
            string retVal = this.EndGetProductJSON(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProductJSONCompleted(object state) {
            if ((this.GetProductJSONCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProductJSONCompleted(this, new ToxicProducts.SearchUpc.GetProductJSONCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProductJSONAsync(string upc, string accesstoken) {
            this.GetProductJSONAsync(upc, accesstoken, null);
        }
        
        public void GetProductJSONAsync(string upc, string accesstoken, object userState) {
            if ((this.onBeginGetProductJSONDelegate == null)) {
                this.onBeginGetProductJSONDelegate = new BeginOperationDelegate(this.OnBeginGetProductJSON);
            }
            if ((this.onEndGetProductJSONDelegate == null)) {
                this.onEndGetProductJSONDelegate = new EndOperationDelegate(this.OnEndGetProductJSON);
            }
            if ((this.onGetProductJSONCompletedDelegate == null)) {
                this.onGetProductJSONCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProductJSONCompleted);
            }
            base.InvokeAsync(this.onBeginGetProductJSONDelegate, new object[] {
                        upc,
                        accesstoken}, this.onEndGetProductJSONDelegate, this.onGetProductJSONCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ToxicProducts.SearchUpc.UPCSearchSoap.BeginValidate(ToxicProducts.SearchUpc.ValidateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidate(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginValidate(string upc, string accesstoken, System.AsyncCallback callback, object asyncState) {
            ToxicProducts.SearchUpc.ValidateRequest inValue = new ToxicProducts.SearchUpc.ValidateRequest();
            inValue.Body = new ToxicProducts.SearchUpc.ValidateRequestBody();
            inValue.Body.upc = upc;
            inValue.Body.accesstoken = accesstoken;
            return ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).BeginValidate(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ToxicProducts.SearchUpc.ValidateResponse ToxicProducts.SearchUpc.UPCSearchSoap.EndValidate(System.IAsyncResult result) {
            return base.Channel.EndValidate(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private string EndValidate(System.IAsyncResult result) {
            ToxicProducts.SearchUpc.ValidateResponse retVal = ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).EndValidate(result);
            return retVal.Body.ValidateResult;
        }
        
        private System.IAsyncResult OnBeginValidate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string upc = ((string)(inValues[0]));
            string accesstoken = ((string)(inValues[1]));
            return this.BeginValidate(upc, accesstoken, callback, asyncState);
        }
        
        private object[] OnEndValidate(System.IAsyncResult result) {
            string retVal = this.EndValidate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidateCompleted(object state) {
            if ((this.ValidateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ValidateCompleted(this, new ToxicProducts.SearchUpc.ValidateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateAsync(string upc, string accesstoken) {
            this.ValidateAsync(upc, accesstoken, null);
        }
        
        public void ValidateAsync(string upc, string accesstoken, object userState) {
            if ((this.onBeginValidateDelegate == null)) {
                this.onBeginValidateDelegate = new BeginOperationDelegate(this.OnBeginValidate);
            }
            if ((this.onEndValidateDelegate == null)) {
                this.onEndValidateDelegate = new EndOperationDelegate(this.OnEndValidate);
            }
            if ((this.onValidateCompletedDelegate == null)) {
                this.onValidateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateCompleted);
            }
            base.InvokeAsync(this.onBeginValidateDelegate, new object[] {
                        upc,
                        accesstoken}, this.onEndValidateDelegate, this.onValidateCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ToxicProducts.SearchUpc.UPCSearchSoap.BeginConvertToUPCA(ToxicProducts.SearchUpc.ConvertToUPCARequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConvertToUPCA(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginConvertToUPCA(string upce, string accesstoken, System.AsyncCallback callback, object asyncState) {
            ToxicProducts.SearchUpc.ConvertToUPCARequest inValue = new ToxicProducts.SearchUpc.ConvertToUPCARequest();
            inValue.Body = new ToxicProducts.SearchUpc.ConvertToUPCARequestBody();
            inValue.Body.upce = upce;
            inValue.Body.accesstoken = accesstoken;
            return ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).BeginConvertToUPCA(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ToxicProducts.SearchUpc.ConvertToUPCAResponse ToxicProducts.SearchUpc.UPCSearchSoap.EndConvertToUPCA(System.IAsyncResult result) {
            return base.Channel.EndConvertToUPCA(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private string EndConvertToUPCA(System.IAsyncResult result) {
            ToxicProducts.SearchUpc.ConvertToUPCAResponse retVal = ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).EndConvertToUPCA(result);
            return retVal.Body.ConvertToUPCAResult;
        }
        
        private System.IAsyncResult OnBeginConvertToUPCA(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string upce = ((string)(inValues[0]));
            string accesstoken = ((string)(inValues[1]));
            return this.BeginConvertToUPCA(upce, accesstoken, callback, asyncState);
        }
        
        private object[] OnEndConvertToUPCA(System.IAsyncResult result) {
            string retVal = this.EndConvertToUPCA(result);
            return new object[] {
                    retVal};
        }
        
        private void OnConvertToUPCACompleted(object state) {
            if ((this.ConvertToUPCACompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ConvertToUPCACompleted(this, new ToxicProducts.SearchUpc.ConvertToUPCACompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ConvertToUPCAAsync(string upce, string accesstoken) {
            this.ConvertToUPCAAsync(upce, accesstoken, null);
        }
        
        public void ConvertToUPCAAsync(string upce, string accesstoken, object userState) {
            if ((this.onBeginConvertToUPCADelegate == null)) {
                this.onBeginConvertToUPCADelegate = new BeginOperationDelegate(this.OnBeginConvertToUPCA);
            }
            if ((this.onEndConvertToUPCADelegate == null)) {
                this.onEndConvertToUPCADelegate = new EndOperationDelegate(this.OnEndConvertToUPCA);
            }
            if ((this.onConvertToUPCACompletedDelegate == null)) {
                this.onConvertToUPCACompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConvertToUPCACompleted);
            }
            base.InvokeAsync(this.onBeginConvertToUPCADelegate, new object[] {
                        upce,
                        accesstoken}, this.onEndConvertToUPCADelegate, this.onConvertToUPCACompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ToxicProducts.SearchUpc.UPCSearchSoap.BeginGenerateBarcode(ToxicProducts.SearchUpc.GenerateBarcodeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateBarcode(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGenerateBarcode(string upc, System.AsyncCallback callback, object asyncState) {
            ToxicProducts.SearchUpc.GenerateBarcodeRequest inValue = new ToxicProducts.SearchUpc.GenerateBarcodeRequest();
            inValue.Body = new ToxicProducts.SearchUpc.GenerateBarcodeRequestBody();
            inValue.Body.upc = upc;
            return ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).BeginGenerateBarcode(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ToxicProducts.SearchUpc.GenerateBarcodeResponse ToxicProducts.SearchUpc.UPCSearchSoap.EndGenerateBarcode(System.IAsyncResult result) {
            return base.Channel.EndGenerateBarcode(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private string EndGenerateBarcode(System.IAsyncResult result) {
            ToxicProducts.SearchUpc.GenerateBarcodeResponse retVal = ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).EndGenerateBarcode(result);
            return retVal.Body.GenerateBarcodeResult;
        }
        
        private System.IAsyncResult OnBeginGenerateBarcode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string upc = ((string)(inValues[0]));
            return this.BeginGenerateBarcode(upc, callback, asyncState);
        }
        
        private object[] OnEndGenerateBarcode(System.IAsyncResult result) {
            string retVal = this.EndGenerateBarcode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateBarcodeCompleted(object state) {
            if ((this.GenerateBarcodeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GenerateBarcodeCompleted(this, new ToxicProducts.SearchUpc.GenerateBarcodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateBarcodeAsync(string upc) {
            this.GenerateBarcodeAsync(upc, null);
        }
        
        public void GenerateBarcodeAsync(string upc, object userState) {
            if ((this.onBeginGenerateBarcodeDelegate == null)) {
                this.onBeginGenerateBarcodeDelegate = new BeginOperationDelegate(this.OnBeginGenerateBarcode);
            }
            if ((this.onEndGenerateBarcodeDelegate == null)) {
                this.onEndGenerateBarcodeDelegate = new EndOperationDelegate(this.OnEndGenerateBarcode);
            }
            if ((this.onGenerateBarcodeCompletedDelegate == null)) {
                this.onGenerateBarcodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateBarcodeCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateBarcodeDelegate, new object[] {
                        upc}, this.onEndGenerateBarcodeDelegate, this.onGenerateBarcodeCompletedDelegate, userState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult ToxicProducts.SearchUpc.UPCSearchSoap.BeginSuggestProduct(ToxicProducts.SearchUpc.SuggestProductRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSuggestProduct(request, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSuggestProduct(string upc, string productnamewithmanufacturer, string productattribute, string accesstoken, System.AsyncCallback callback, object asyncState) {
            ToxicProducts.SearchUpc.SuggestProductRequest inValue = new ToxicProducts.SearchUpc.SuggestProductRequest();
            inValue.Body = new ToxicProducts.SearchUpc.SuggestProductRequestBody();
            inValue.Body.upc = upc;
            inValue.Body.productnamewithmanufacturer = productnamewithmanufacturer;
            inValue.Body.productattribute = productattribute;
            inValue.Body.accesstoken = accesstoken;
            return ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).BeginSuggestProduct(inValue, callback, asyncState);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ToxicProducts.SearchUpc.SuggestProductResponse ToxicProducts.SearchUpc.UPCSearchSoap.EndSuggestProduct(System.IAsyncResult result) {
            return base.Channel.EndSuggestProduct(result);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        private string EndSuggestProduct(System.IAsyncResult result) {
            ToxicProducts.SearchUpc.SuggestProductResponse retVal = ((ToxicProducts.SearchUpc.UPCSearchSoap)(this)).EndSuggestProduct(result);
            return retVal.Body.SuggestProductResult;
        }
        
        private System.IAsyncResult OnBeginSuggestProduct(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string upc = ((string)(inValues[0]));
            string productnamewithmanufacturer = ((string)(inValues[1]));
            string productattribute = ((string)(inValues[2]));
            string accesstoken = ((string)(inValues[3]));
            return this.BeginSuggestProduct(upc, productnamewithmanufacturer, productattribute, accesstoken, callback, asyncState);
        }
        
        private object[] OnEndSuggestProduct(System.IAsyncResult result) {
            string retVal = this.EndSuggestProduct(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSuggestProductCompleted(object state) {
            if ((this.SuggestProductCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SuggestProductCompleted(this, new ToxicProducts.SearchUpc.SuggestProductCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SuggestProductAsync(string upc, string productnamewithmanufacturer, string productattribute, string accesstoken) {
            this.SuggestProductAsync(upc, productnamewithmanufacturer, productattribute, accesstoken, null);
        }
        
        public void SuggestProductAsync(string upc, string productnamewithmanufacturer, string productattribute, string accesstoken, object userState) {
            if ((this.onBeginSuggestProductDelegate == null)) {
                this.onBeginSuggestProductDelegate = new BeginOperationDelegate(this.OnBeginSuggestProduct);
            }
            if ((this.onEndSuggestProductDelegate == null)) {
                this.onEndSuggestProductDelegate = new EndOperationDelegate(this.OnEndSuggestProduct);
            }
            if ((this.onSuggestProductCompletedDelegate == null)) {
                this.onSuggestProductCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSuggestProductCompleted);
            }
            base.InvokeAsync(this.onBeginSuggestProductDelegate, new object[] {
                        upc,
                        productnamewithmanufacturer,
                        productattribute,
                        accesstoken}, this.onEndSuggestProductDelegate, this.onSuggestProductCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override ToxicProducts.SearchUpc.UPCSearchSoap CreateChannel() {
            return new UPCSearchSoapClientChannel(this);
        }
        
        private class UPCSearchSoapClientChannel : ChannelBase<ToxicProducts.SearchUpc.UPCSearchSoap>, ToxicProducts.SearchUpc.UPCSearchSoap {
            
            public UPCSearchSoapClientChannel(System.ServiceModel.ClientBase<ToxicProducts.SearchUpc.UPCSearchSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetProduct(ToxicProducts.SearchUpc.GetProductRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetProduct", _args, callback, asyncState);
                return _result;
            }
            
            public ToxicProducts.SearchUpc.GetProductResponse EndGetProduct(System.IAsyncResult result) {
                object[] _args = new object[0];
                ToxicProducts.SearchUpc.GetProductResponse _result = ((ToxicProducts.SearchUpc.GetProductResponse)(base.EndInvoke("GetProduct", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetProductJSON(ToxicProducts.SearchUpc.GetProductJSONRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetProductJSON", _args, callback, asyncState);
                return _result;
            }
            
            public ToxicProducts.SearchUpc.GetProductJSONResponse EndGetProductJSON(System.IAsyncResult result) {
                object[] _args = new object[0];
                ToxicProducts.SearchUpc.GetProductJSONResponse _result = ((ToxicProducts.SearchUpc.GetProductJSONResponse)(base.EndInvoke("GetProductJSON", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginValidate(ToxicProducts.SearchUpc.ValidateRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Validate", _args, callback, asyncState);
                return _result;
            }
            
            public ToxicProducts.SearchUpc.ValidateResponse EndValidate(System.IAsyncResult result) {
                object[] _args = new object[0];
                ToxicProducts.SearchUpc.ValidateResponse _result = ((ToxicProducts.SearchUpc.ValidateResponse)(base.EndInvoke("Validate", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginConvertToUPCA(ToxicProducts.SearchUpc.ConvertToUPCARequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ConvertToUPCA", _args, callback, asyncState);
                return _result;
            }
            
            public ToxicProducts.SearchUpc.ConvertToUPCAResponse EndConvertToUPCA(System.IAsyncResult result) {
                object[] _args = new object[0];
                ToxicProducts.SearchUpc.ConvertToUPCAResponse _result = ((ToxicProducts.SearchUpc.ConvertToUPCAResponse)(base.EndInvoke("ConvertToUPCA", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGenerateBarcode(ToxicProducts.SearchUpc.GenerateBarcodeRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GenerateBarcode", _args, callback, asyncState);
                return _result;
            }
            
            public ToxicProducts.SearchUpc.GenerateBarcodeResponse EndGenerateBarcode(System.IAsyncResult result) {
                object[] _args = new object[0];
                ToxicProducts.SearchUpc.GenerateBarcodeResponse _result = ((ToxicProducts.SearchUpc.GenerateBarcodeResponse)(base.EndInvoke("GenerateBarcode", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSuggestProduct(ToxicProducts.SearchUpc.SuggestProductRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SuggestProduct", _args, callback, asyncState);
                return _result;
            }
            
            public ToxicProducts.SearchUpc.SuggestProductResponse EndSuggestProduct(System.IAsyncResult result) {
                object[] _args = new object[0];
                ToxicProducts.SearchUpc.SuggestProductResponse _result = ((ToxicProducts.SearchUpc.SuggestProductResponse)(base.EndInvoke("SuggestProduct", _args, result)));
                return _result;
            }
        }
    }
}
