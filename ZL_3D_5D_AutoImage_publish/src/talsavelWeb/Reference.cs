using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.Services.Protocols;

namespace ZL_3D_5D_AutoImage_publish.talsavelWeb {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="talsavelLotterySoap", Namespace="http://tempuri.org/")]
    public partial class talsavelLottery : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public talsavelLottery() {
            this.Url = global::ZL_3D_5D_AutoImage_publish.Properties.Settings.Default.ZL_3D_5D_AutoImage_publish_talsavelWeb_talsavelLottery;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVer(string softName) {
            object[] results = this.Invoke("GetVer", new object[] {
                        softName});
            return ((string)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class SoftOrder {
        
        private int o_IDField;
        
        private string orderIDField;
        
        private string softNameField;
        
        private string userGUIDField;
        
        private string userNameField;
        
        private string telField;
        
        private string netTelField;
        
        private System.DateTime orderDateField;
        
        private int orderTypeField;
        
        private string orderLotteryTypesField;
        
        private decimal moneyField;
        
        private string transactionCodeField;
        
        private System.DateTime dateOKField;
        
        private string operaterMangerField;
        
        private string stateField;
        
        private string aIDField;
        
        private decimal aID_CoefficientField;
        
        private decimal aID_MoneyField;
        
        private string isAssignField;
        
        private System.DateTime assignDateField;
        
        private string memoField;
        
        public int O_ID {
            get {
                return this.o_IDField;
            }
            set {
                this.o_IDField = value;
            }
        }
        
        public string OrderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        public string SoftName {
            get {
                return this.softNameField;
            }
            set {
                this.softNameField = value;
            }
        }
        
        public string UserGUID {
            get {
                return this.userGUIDField;
            }
            set {
                this.userGUIDField = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }
        
        public string NetTel {
            get {
                return this.netTelField;
            }
            set {
                this.netTelField = value;
            }
        }
        
        public System.DateTime OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        public int OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
            }
        }
        
        public string OrderLotteryTypes {
            get {
                return this.orderLotteryTypesField;
            }
            set {
                this.orderLotteryTypesField = value;
            }
        }
        
        public decimal Money {
            get {
                return this.moneyField;
            }
            set {
                this.moneyField = value;
            }
        }
        
        public string TransactionCode {
            get {
                return this.transactionCodeField;
            }
            set {
                this.transactionCodeField = value;
            }
        }
        
        public System.DateTime DateOK {
            get {
                return this.dateOKField;
            }
            set {
                this.dateOKField = value;
            }
        }
        
        public string OperaterManger {
            get {
                return this.operaterMangerField;
            }
            set {
                this.operaterMangerField = value;
            }
        }
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string aID {
            get {
                return this.aIDField;
            }
            set {
                this.aIDField = value;
            }
        }
        
        public decimal aID_Coefficient {
            get {
                return this.aID_CoefficientField;
            }
            set {
                this.aID_CoefficientField = value;
            }
        }
        
        public decimal aID_Money {
            get {
                return this.aID_MoneyField;
            }
            set {
                this.aID_MoneyField = value;
            }
        }
        
        public string isAssign {
            get {
                return this.isAssignField;
            }
            set {
                this.isAssignField = value;
            }
        }
        
        public System.DateTime AssignDate {
            get {
                return this.assignDateField;
            }
            set {
                this.assignDateField = value;
            }
        }
        
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class OrderDetails {
        
        private int oDIdField;
        
        private string orderIdField;
        
        private int productTypeField;
        
        private int productIdField;
        
        private string productNameField;
        
        private double priceField;
        
        private int productCountField;
        
        private string isMobileServicesField;
        
        private string remarkField;
        
        public int ODId {
            get {
                return this.oDIdField;
            }
            set {
                this.oDIdField = value;
            }
        }
        
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public int ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        public int ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        public double Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public int ProductCount {
            get {
                return this.productCountField;
            }
            set {
                this.productCountField = value;
            }
        }
        
        public string IsMobileServices {
            get {
                return this.isMobileServicesField;
            }
            set {
                this.isMobileServicesField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class NetOrders {
        
        private string orderIdField;
        
        private int userIdField;
        
        private string userLoginNameField;
        
        private System.DateTime orderTimeField;
        
        private decimal orderSumPriceField;
        
        private string isPaymentField;
        
        private string isDeliveryField;
        
        private string remarkField;
        
        private string paymentWayField;
        
        private string deliveryWayField;
        
        private decimal productSumPriceField;
        
        private decimal fareField;
        
        private string isOnlinePaymentField;
        
        private System.DateTime paymentTimeField;
        
        private string paymentOperatorField;
        
        private System.DateTime deliveryTimeField;
        
        private string deliveryOperatorField;
        
        private string logisticsNameField;
        
        private string logisticsIDField;
        
        private string freightIdField;
        
        private decimal actualFareField;
        
        private string deliveryMessageField;
        
        private int agentIdField;
        
        private decimal agentPriceScaleField;
        
        private decimal agentPriceField;
        
        private decimal orderProfitField;
        
        private string isProfitDealingField;
        
        private System.DateTime profitDealingTimeField;
        
        private string sHNameField;
        
        private string sHTelField;
        
        private string sHZipField;
        
        private string sHAddressField;
        
        private OrderDetails[] netOrderDetailsField;
        
        public string OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public string UserLoginName {
            get {
                return this.userLoginNameField;
            }
            set {
                this.userLoginNameField = value;
            }
        }
        
        public System.DateTime OrderTime {
            get {
                return this.orderTimeField;
            }
            set {
                this.orderTimeField = value;
            }
        }
        
        public decimal OrderSumPrice {
            get {
                return this.orderSumPriceField;
            }
            set {
                this.orderSumPriceField = value;
            }
        }
        
        public string IsPayment {
            get {
                return this.isPaymentField;
            }
            set {
                this.isPaymentField = value;
            }
        }
        
        public string IsDelivery {
            get {
                return this.isDeliveryField;
            }
            set {
                this.isDeliveryField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public string PaymentWay {
            get {
                return this.paymentWayField;
            }
            set {
                this.paymentWayField = value;
            }
        }
        
        public string DeliveryWay {
            get {
                return this.deliveryWayField;
            }
            set {
                this.deliveryWayField = value;
            }
        }
        
        public decimal ProductSumPrice {
            get {
                return this.productSumPriceField;
            }
            set {
                this.productSumPriceField = value;
            }
        }
        
        public decimal Fare {
            get {
                return this.fareField;
            }
            set {
                this.fareField = value;
            }
        }
        
        public string IsOnlinePayment {
            get {
                return this.isOnlinePaymentField;
            }
            set {
                this.isOnlinePaymentField = value;
            }
        }
        
        public System.DateTime PaymentTime {
            get {
                return this.paymentTimeField;
            }
            set {
                this.paymentTimeField = value;
            }
        }
        
        public string PaymentOperator {
            get {
                return this.paymentOperatorField;
            }
            set {
                this.paymentOperatorField = value;
            }
        }
        
        public System.DateTime DeliveryTime {
            get {
                return this.deliveryTimeField;
            }
            set {
                this.deliveryTimeField = value;
            }
        }
        
        public string DeliveryOperator {
            get {
                return this.deliveryOperatorField;
            }
            set {
                this.deliveryOperatorField = value;
            }
        }
        
        public string LogisticsName {
            get {
                return this.logisticsNameField;
            }
            set {
                this.logisticsNameField = value;
            }
        }
        
        public string LogisticsID {
            get {
                return this.logisticsIDField;
            }
            set {
                this.logisticsIDField = value;
            }
        }
        
        public string FreightId {
            get {
                return this.freightIdField;
            }
            set {
                this.freightIdField = value;
            }
        }
        
        public decimal ActualFare {
            get {
                return this.actualFareField;
            }
            set {
                this.actualFareField = value;
            }
        }
        
        public string DeliveryMessage {
            get {
                return this.deliveryMessageField;
            }
            set {
                this.deliveryMessageField = value;
            }
        }
        
        public int AgentId {
            get {
                return this.agentIdField;
            }
            set {
                this.agentIdField = value;
            }
        }
        
        public decimal AgentPriceScale {
            get {
                return this.agentPriceScaleField;
            }
            set {
                this.agentPriceScaleField = value;
            }
        }
        
        public decimal AgentPrice {
            get {
                return this.agentPriceField;
            }
            set {
                this.agentPriceField = value;
            }
        }
        
        public decimal OrderProfit {
            get {
                return this.orderProfitField;
            }
            set {
                this.orderProfitField = value;
            }
        }
        
        public string IsProfitDealing {
            get {
                return this.isProfitDealingField;
            }
            set {
                this.isProfitDealingField = value;
            }
        }
        
        public System.DateTime ProfitDealingTime {
            get {
                return this.profitDealingTimeField;
            }
            set {
                this.profitDealingTimeField = value;
            }
        }
        
        public string SHName {
            get {
                return this.sHNameField;
            }
            set {
                this.sHNameField = value;
            }
        }
        
        public string SHTel {
            get {
                return this.sHTelField;
            }
            set {
                this.sHTelField = value;
            }
        }
        
        public string SHZip {
            get {
                return this.sHZipField;
            }
            set {
                this.sHZipField = value;
            }
        }
        
        public string SHAddress {
            get {
                return this.sHAddressField;
            }
            set {
                this.sHAddressField = value;
            }
        }
        
        public OrderDetails[] NetOrderDetails {
            get {
                return this.netOrderDetailsField;
            }
            set {
                this.netOrderDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Logistics {
        
        private string logisticsIDField;
        
        private string logisticsNameField;
        
        private string logisticsQueryAddrField;
        
        public string LogisticsID {
            get {
                return this.logisticsIDField;
            }
            set {
                this.logisticsIDField = value;
            }
        }
        
        public string LogisticsName {
            get {
                return this.logisticsNameField;
            }
            set {
                this.logisticsNameField = value;
            }
        }
        
        public string LogisticsQueryAddr {
            get {
                return this.logisticsQueryAddrField;
            }
            set {
                this.logisticsQueryAddrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class AgentMoneyChange {
        
        private int z_IDField;
        
        private int agentIDField;
        
        private string zBTypeField;
        
        private System.DateTime zBDateField;
        
        private string zBIDField;
        
        private string zBstateField;
        
        private double zBMoneyField;
        
        private double bQMoneyField;
        
        private double bHMoneyField;
        
        public int Z_ID {
            get {
                return this.z_IDField;
            }
            set {
                this.z_IDField = value;
            }
        }
        
        public int AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        public string ZBType {
            get {
                return this.zBTypeField;
            }
            set {
                this.zBTypeField = value;
            }
        }
        
        public System.DateTime ZBDate {
            get {
                return this.zBDateField;
            }
            set {
                this.zBDateField = value;
            }
        }
        
        public string ZBID {
            get {
                return this.zBIDField;
            }
            set {
                this.zBIDField = value;
            }
        }
        
        public string ZBstate {
            get {
                return this.zBstateField;
            }
            set {
                this.zBstateField = value;
            }
        }
        
        public double ZBMoney {
            get {
                return this.zBMoneyField;
            }
            set {
                this.zBMoneyField = value;
            }
        }
        
        public double BQMoney {
            get {
                return this.bQMoneyField;
            }
            set {
                this.bQMoneyField = value;
            }
        }
        
        public double BHMoney {
            get {
                return this.bHMoneyField;
            }
            set {
                this.bHMoneyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class TX_Request {
        
        private string reqIDField;
        
        private int agentIDField;
        
        private Agent currReqAgentField;
        
        private System.DateTime reqDateField;
        
        private double reqMoneyField;
        
        private string reqStateField;
        
        private System.DateTime sHDateField;
        
        private string sHOperaterField;
        
        public string ReqID {
            get {
                return this.reqIDField;
            }
            set {
                this.reqIDField = value;
            }
        }
        
        public int AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        public Agent currReqAgent {
            get {
                return this.currReqAgentField;
            }
            set {
                this.currReqAgentField = value;
            }
        }
        
        public System.DateTime ReqDate {
            get {
                return this.reqDateField;
            }
            set {
                this.reqDateField = value;
            }
        }
        
        public double ReqMoney {
            get {
                return this.reqMoneyField;
            }
            set {
                this.reqMoneyField = value;
            }
        }
        
        public string ReqState {
            get {
                return this.reqStateField;
            }
            set {
                this.reqStateField = value;
            }
        }
        
        public System.DateTime SHDate {
            get {
                return this.sHDateField;
            }
            set {
                this.sHDateField = value;
            }
        }
        
        public string SHOperater {
            get {
                return this.sHOperaterField;
            }
            set {
                this.sHOperaterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Agent {
        
        private int agentIDField;
        
        private string userNameField;
        
        private string passField;
        
        private string trueNameField;
        
        private string telField;
        
        private string emailField;
        
        private string qqField;
        
        private System.DateTime regDateField;
        
        private string agentAddrField;
        
        private string advUrlField;
        
        private string accountNumberField;
        
        private string getMoneyPassField;
        
        private decimal netOrdersProfitPercentField;
        
        private decimal softOrdersProfitPercentField;
        
        private decimal ownerMoneyField;
        
        private decimal coolMoneyField;
        
        private string isCheckedField;
        
        private string softMemberIDField;
        
        private string agentMemoField;
        
        public int AgentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Pass {
            get {
                return this.passField;
            }
            set {
                this.passField = value;
            }
        }
        
        public string TrueName {
            get {
                return this.trueNameField;
            }
            set {
                this.trueNameField = value;
            }
        }
        
        public string Tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string QQ {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
            }
        }
        
        public System.DateTime RegDate {
            get {
                return this.regDateField;
            }
            set {
                this.regDateField = value;
            }
        }
        
        public string AgentAddr {
            get {
                return this.agentAddrField;
            }
            set {
                this.agentAddrField = value;
            }
        }
        
        public string AdvUrl {
            get {
                return this.advUrlField;
            }
            set {
                this.advUrlField = value;
            }
        }
        
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        public string GetMoneyPass {
            get {
                return this.getMoneyPassField;
            }
            set {
                this.getMoneyPassField = value;
            }
        }
        
        public decimal NetOrdersProfitPercent {
            get {
                return this.netOrdersProfitPercentField;
            }
            set {
                this.netOrdersProfitPercentField = value;
            }
        }
        
        public decimal SoftOrdersProfitPercent {
            get {
                return this.softOrdersProfitPercentField;
            }
            set {
                this.softOrdersProfitPercentField = value;
            }
        }
        
        public decimal OwnerMoney {
            get {
                return this.ownerMoneyField;
            }
            set {
                this.ownerMoneyField = value;
            }
        }
        
        public decimal CoolMoney {
            get {
                return this.coolMoneyField;
            }
            set {
                this.coolMoneyField = value;
            }
        }
        
        public string IsChecked {
            get {
                return this.isCheckedField;
            }
            set {
                this.isCheckedField = value;
            }
        }
        
        public string SoftMemberID {
            get {
                return this.softMemberIDField;
            }
            set {
                this.softMemberIDField = value;
            }
        }
        
        public string AgentMemo {
            get {
                return this.agentMemoField;
            }
            set {
                this.agentMemoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class MangerUser {
        
        private string cPUField;
        
        private string mainBordField;
        
        private string hDserialField;
        
        private string boisIDField;
        
        private string mACField;
        
        private string userNameField;
        
        private string passField;
        
        private string isSuperField;
        
        public string CPU {
            get {
                return this.cPUField;
            }
            set {
                this.cPUField = value;
            }
        }
        
        public string MainBord {
            get {
                return this.mainBordField;
            }
            set {
                this.mainBordField = value;
            }
        }
        
        public string HDserial {
            get {
                return this.hDserialField;
            }
            set {
                this.hDserialField = value;
            }
        }
        
        public string BoisID {
            get {
                return this.boisIDField;
            }
            set {
                this.boisIDField = value;
            }
        }
        
        public string MAC {
            get {
                return this.mACField;
            }
            set {
                this.mACField = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Pass {
            get {
                return this.passField;
            }
            set {
                this.passField = value;
            }
        }
        
        public string isSuper {
            get {
                return this.isSuperField;
            }
            set {
                this.isSuperField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class SoftUser_SH_History {
        
        private int s_IDField;
        
        private string softNameField;
        
        private string registerIDField;
        
        private string cPUField;
        
        private string mainBordField;
        
        private string hDserialField;
        
        private string hDPhySerialField;
        
        private string boisIDField;
        
        private string hASHCODEField;
        
        private string mACField;
        
        private string userGUIDField;
        
        private string userGUID2Field;
        
        private string userNameField;
        
        private string telField;
        
        private string netTelField;
        
        private System.DateTime tryDateField;
        
        private System.DateTime registerDateField;
        
        private string lotteryTypesField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private string versionField;
        
        private string aIDField;
        
        private string stateField;
        
        private int m_IDField;
        
        private System.DateTime sHDateField;
        
        private string sHObjectField;
        
        public int S_ID {
            get {
                return this.s_IDField;
            }
            set {
                this.s_IDField = value;
            }
        }
        
        public string SoftName {
            get {
                return this.softNameField;
            }
            set {
                this.softNameField = value;
            }
        }
        
        public string RegisterID {
            get {
                return this.registerIDField;
            }
            set {
                this.registerIDField = value;
            }
        }
        
        public string CPU {
            get {
                return this.cPUField;
            }
            set {
                this.cPUField = value;
            }
        }
        
        public string MainBord {
            get {
                return this.mainBordField;
            }
            set {
                this.mainBordField = value;
            }
        }
        
        public string HDserial {
            get {
                return this.hDserialField;
            }
            set {
                this.hDserialField = value;
            }
        }
        
        public string HDPhySerial {
            get {
                return this.hDPhySerialField;
            }
            set {
                this.hDPhySerialField = value;
            }
        }
        
        public string BoisID {
            get {
                return this.boisIDField;
            }
            set {
                this.boisIDField = value;
            }
        }
        
        public string HASHCODE {
            get {
                return this.hASHCODEField;
            }
            set {
                this.hASHCODEField = value;
            }
        }
        
        public string MAC {
            get {
                return this.mACField;
            }
            set {
                this.mACField = value;
            }
        }
        
        public string UserGUID {
            get {
                return this.userGUIDField;
            }
            set {
                this.userGUIDField = value;
            }
        }
        
        public string UserGUID2 {
            get {
                return this.userGUID2Field;
            }
            set {
                this.userGUID2Field = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }
        
        public string NetTel {
            get {
                return this.netTelField;
            }
            set {
                this.netTelField = value;
            }
        }
        
        public System.DateTime TryDate {
            get {
                return this.tryDateField;
            }
            set {
                this.tryDateField = value;
            }
        }
        
        public System.DateTime RegisterDate {
            get {
                return this.registerDateField;
            }
            set {
                this.registerDateField = value;
            }
        }
        
        public string LotteryTypes {
            get {
                return this.lotteryTypesField;
            }
            set {
                this.lotteryTypesField = value;
            }
        }
        
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string aID {
            get {
                return this.aIDField;
            }
            set {
                this.aIDField = value;
            }
        }
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public int m_ID {
            get {
                return this.m_IDField;
            }
            set {
                this.m_IDField = value;
            }
        }
        
        public System.DateTime SHDate {
            get {
                return this.sHDateField;
            }
            set {
                this.sHDateField = value;
            }
        }
        
        public string SHObject {
            get {
                return this.sHObjectField;
            }
            set {
                this.sHObjectField = value;
            }
        }
    }
}
