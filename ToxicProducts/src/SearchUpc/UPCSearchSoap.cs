namespace ToxicProducts.SearchUpc {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://searchupc.com/", ConfigurationName="SearchUpc.UPCSearchSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface UPCSearchSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://searchupc.com/GetProduct", ReplyAction="*")]
        System.IAsyncResult BeginGetProduct(GetProductRequest request, System.AsyncCallback callback, object asyncState);
        
        GetProductResponse EndGetProduct(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://searchupc.com/GetProductJSON", ReplyAction="*")]
        System.IAsyncResult BeginGetProductJSON(GetProductJSONRequest request, System.AsyncCallback callback, object asyncState);
        
        GetProductJSONResponse EndGetProductJSON(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://searchupc.com/Validate", ReplyAction="*")]
        System.IAsyncResult BeginValidate(ValidateRequest request, System.AsyncCallback callback, object asyncState);
        
        ValidateResponse EndValidate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://searchupc.com/ConvertToUPCA", ReplyAction="*")]
        System.IAsyncResult BeginConvertToUPCA(ConvertToUPCARequest request, System.AsyncCallback callback, object asyncState);
        
        ConvertToUPCAResponse EndConvertToUPCA(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://searchupc.com/GenerateBarcode", ReplyAction="*")]
        System.IAsyncResult BeginGenerateBarcode(GenerateBarcodeRequest request, System.AsyncCallback callback, object asyncState);
        
        GenerateBarcodeResponse EndGenerateBarcode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://searchupc.com/SuggestProduct", ReplyAction="*")]
        System.IAsyncResult BeginSuggestProduct(SuggestProductRequest request, System.AsyncCallback callback, object asyncState);
        
        SuggestProductResponse EndSuggestProduct(System.IAsyncResult result);
    }
}
