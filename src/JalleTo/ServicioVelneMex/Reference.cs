namespace JalleTo.ServicioVelneMex {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.topup-service.example/ws/nusoap", ConfigurationName="ServicioVelneMex.ApplicationServicesPortType")]
    public interface ApplicationServicesPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://www.topup-service.example/ws/index.php/SaldoRecargaM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return1")]
        string SaldoRecargaM(string cadena);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://www.topup-service.example/ws/index.php/Ventas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return1")]
        string Ventas(string cadena);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://www.topup-service.example/ws/index.php/RecargaEWSandroid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="resultado")]
        string RecargaEWSandroid(string cadena);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ApplicationServicesPortTypeClient : System.ServiceModel.ClientBase<JalleTo.ServicioVelneMex.ApplicationServicesPortType>, JalleTo.ServicioVelneMex.ApplicationServicesPortType {
        
        public ApplicationServicesPortTypeClient() {
        }
        
        public string SaldoRecargaM(string cadena) {
            return base.Channel.SaldoRecargaM(cadena);
        }
        
        public string Ventas(string cadena) {
            return base.Channel.Ventas(cadena);
        }
        
        public string RecargaEWSandroid(string cadena) {
            return base.Channel.RecargaEWSandroid(cadena);
        }
    }
}
