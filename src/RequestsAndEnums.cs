namespace Mercury.LR.NETService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetOrderDetailsRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlaceOrderRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateOrderShipmentInfoRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetOrderDetailsBatchRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchAllOrdersRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelOrderRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchOrdersRequest))]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/core/contracts/2010/05")]
    public partial class RequestBase : Validatable {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MachineName;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2010/11")]
    [System.Serializable()]
    public partial class GetOrderDetailsRequest : RequestBase {
        
        /// <remarks/>
        public int OrderNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderNumberSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2010/11")]
    [System.Serializable()]
    public partial class PlaceOrderRequest : RequestBase {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DraftOrder Order;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2010/11")]
    [System.Serializable()]
    public partial class UpdateOrderShipmentInfoRequest : RequestBase {
        
        /// <remarks/>
        public int OrderNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderNumberSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ShipmentInfo ShipmentInfo;
        
        /// <remarks/>
        public UpdateSource UpdateSource;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateSourceSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2011/02")]
    [System.Serializable()]
    public partial class GetOrderDetailsBatchRequest : RequestBase {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public int[] OrderNumbers;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2011/08")]
    [System.Serializable()]
    public partial class SearchAllOrdersRequest : RequestBase {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CustomerId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerIdSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> EndDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified;
        
        /// <remarks/>
        public int NumberOfItemsPerPage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfItemsPerPageSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OrderNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderNumberSpecified;
        
        /// <remarks/>
        public int PageNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PageNumberSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> StartDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2010/11")]
    [System.Serializable()]
    public partial class SearchOrdersRequest : RequestBase {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CustomerId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerIdSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> EndDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified;
        
        /// <remarks/>
        public int NumberOfItemsPerPage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfItemsPerPageSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> OrderNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderNumberSpecified;
        
        /// <remarks/>
        public int PageNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PageNumberSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> StartDate;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/messages/2010/11")]
    [System.Serializable()]
    public partial class CancelOrderRequest : RequestBase {
        
        /// <remarks/>
        public CancelReasonType CancelReason;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CancelReasonSpecified;
        
        /// <remarks/>
        public int OrderNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderNumberSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/core/messages/2010/08")]
    [System.Serializable()]
    public partial class IsServiceHealthyResponse {
        
        /// <remarks/>
        public bool IsHealthy;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHealthySpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/channel/loyaltyprogram/enumerations/2010/11")]
    public enum AddressType {
        
        /// <remarks/>
        Home,
        
        /// <remarks/>
        Shipping,
        
        /// <remarks/>
        Billing,
        
        /// <remarks/>
        Work,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum CancelOrderResponseType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        OrderNumberNotFound,
        
        /// <remarks/>
        OrderCannotBeCancelled,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum CancelReasonType {
        
        /// <remarks/>
        BadAddress,
        
        /// <remarks/>
        ItemNotAvailable,
        
        /// <remarks/>
        CustomerCancelled,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum CarrierType {
        
        /// <remarks/>
        NotApplicable,
        
        /// <remarks/>
        UPS,
        
        /// <remarks/>
        USPS,
        
        /// <remarks/>
        MailInnovations,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum FulfillmentResultType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        NotProcessed,
        
        /// <remarks/>
        FulfillmentPartnerUnavailable,
        
        /// <remarks/>
        InsufficientInventory,
        
        /// <remarks/>
        SkuNotFound,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum GetOrderDetailsResponseType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        OrderNumberNotFound,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum OrderStatusType {
        
        /// <remarks/>
        Created,
        
        /// <remarks/>
        Shipped,
        
        /// <remarks/>
        Cancelled,
        
        /// <remarks/>
        Returned,
        
        /// <remarks/>
        Pending,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum PlaceOrderResponseType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        InsufficientPoints,
        
        /// <remarks/>
        MemberDoesNotExist,
        
        /// <remarks/>
        FulfillmentFailed,
        
        /// <remarks/>
        MaximumEntriesReached,
        
        /// <remarks/>
        OutOfCatalogDateBounds,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum ProductCategoryType {
        
        /// <remarks/>
        Coupon,
        
        /// <remarks/>
        DigitalContent,
        
        /// <remarks/>
        Physical,
        
        /// <remarks/>
        GiftCard,
        
        /// <remarks/>
        Experiential,
        
        /// <remarks/>
        Sweepstakes,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2011/08")]
    public enum SearchAllOrdersResponseType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        CustomerIDNotFound,
        
        /// <remarks/>
        OrderNumberNotFound,
        
        /// <remarks/>
        RequestedPageOutOfRange,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum SearchOrdersResponseType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        CustomerIDNotFound,
        
        /// <remarks/>
        OrderNumberNotFound,
        
        /// <remarks/>
        RequestedPageOutOfRange,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum UpdateOrderShipmentInfoResponseType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        CustomerIDNotFound,
        
        /// <remarks/>
        OrderNumberNotFound,
        
        /// <remarks/>
        OrderCannotBeUpdated,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VuGen", "12.50.0.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.melrifen.com/services/csl/loyaltyprogram/contracts/enumerations/2010/11")]
    public enum UpdateSource {
        
        /// <remarks/>
        CustomerService,
        
        /// <remarks/>
        MMS_Shipped,
        
        /// <remarks/>
        MMS_Pending,
    }
}
