namespace AcceleratorCloudStackAdapter.dapi {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    public enum RequestState {
        
        /// <remarks/>
        Draft,
        
        /// <remarks/>
        ApprovalPending,
        
        /// <remarks/>
        ApprovalOnhold,
        
        /// <remarks/>
        ApprovalDeclined,
        
        /// <remarks/>
        InFulfilment,
        
        /// <remarks/>
        Cancelled,
        
        /// <remarks/>
        Completed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    public enum SLAOpenResult {
        
        /// <remarks/>
        OpenedSuccessfully,
        
        /// <remarks/>
        IsAlreadyOpen,
        
        /// <remarks/>
        IsAlreadyClosed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://directa.melravik.com/DirectaApi/")]
    public enum SLACloseResult {
        
        /// <remarks/>
        ClosedSuccessfully,
        
        /// <remarks/>
        IsAlreadyClosed,
        
        /// <remarks/>
        HasNotBeenOpened,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DirectaApiSoap", Namespace="http://directa.melravik.com/DirectaApi/")]
    public partial class DirectaApi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DirectaApi() {
            this.Url = global::AcceleratorCloudStackAdapter.Properties.Settings.Default.AcceleratorCloudStackAdapter_dapi_DirectaApi;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directa.melravik.com/DirectaApi/SetRequestHeaderFieldValue", RequestNamespace="http://directa.melravik.com/DirectaApi/", ResponseNamespace="http://directa.melravik.com/DirectaApi/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetRequestHeaderFieldValue(int requestId, string fieldCode, string value) {
            this.Invoke("SetRequestHeaderFieldValue", new object[] {
                        requestId,
                        fieldCode,
                        value});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://directa.melravik.com/DirectaApi/GetRequestHeaderFieldValue", RequestNamespace="http://directa.melravik.com/DirectaApi/", ResponseNamespace="http://directa.melravik.com/DirectaApi/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRequestHeaderFieldValue(int requestId, string fieldCode) {
            object[] results = this.Invoke("GetRequestHeaderFieldValue", new object[] {
                        requestId,
                        fieldCode});
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void UpdateRequestFieldValuesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SetRequestHeaderFieldValueCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SetRequestItemFieldValueCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SetRequestSupplierFieldValueCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetRequestHeaderFieldValueCompletedEventHandler(object sender, GetRequestHeaderFieldValueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetRequestItemFieldValueCompletedEventHandler(object sender, GetRequestItemFieldValueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetRequestSupplierFieldValueCompletedEventHandler(object sender, GetRequestSupplierFieldValueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddPartCompletedEventHandler(object sender, AddPartCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddOffCataloguePartCompletedEventHandler(object sender, AddOffCataloguePartCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ApproveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DeclineCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetRequestStatusCompletedEventHandler(object sender, GetRequestStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SetRequestStatusDescriptionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AppendRequestStatusCommentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CompleteRequestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CompleteRequestFulfilmentActivityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SetRequestStatusExpectedCompletionDateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ClearRequestStatusExpectedCompletionDateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddAuditForRequestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void OpenSLACompletedEventHandler(object sender, OpenSLACompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CloseSLACompletedEventHandler(object sender, CloseSLACompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetRequestXmlAsStringCompletedEventHandler(object sender, GetRequestXmlAsStringCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAttachmentDataCompletedEventHandler(object sender, GetAttachmentDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAttachmentCommentsCompletedEventHandler(object sender, GetAttachmentCommentsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAttachmentSizeCompletedEventHandler(object sender, GetAttachmentSizeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAttachmentDataChunkCompletedEventHandler(object sender, GetAttachmentDataChunkCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAttachmentNameCompletedEventHandler(object sender, GetAttachmentNameCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetRequestHeaderFieldValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetRequestHeaderFieldValueCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetRequestItemFieldValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetRequestItemFieldValueCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetRequestSupplierFieldValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetRequestSupplierFieldValueCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class AddPartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AddPartCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class AddOffCataloguePartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AddOffCataloguePartCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetRequestStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetRequestStatusCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class OpenSLACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal OpenSLACompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class CloseSLACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CloseSLACompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetRequestXmlAsStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetRequestXmlAsStringCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetAttachmentDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetAttachmentDataCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetAttachmentCommentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetAttachmentCommentsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetAttachmentSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetAttachmentSizeCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetAttachmentDataChunkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetAttachmentDataChunkCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetAttachmentNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetAttachmentNameCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
