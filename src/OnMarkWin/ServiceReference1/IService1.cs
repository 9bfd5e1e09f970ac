namespace OnMarkWin.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ReceiveScriptMarks", ReplyAction="http://tempuri.org/IService1/ReceiveScriptMarksResponse")]
        System.Data.DataTable ReceiveScriptMarks(System.Data.DataSet ds1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ReceiveScriptMarks", ReplyAction="http://tempuri.org/IService1/ReceiveScriptMarksResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> ReceiveScriptMarksAsync(System.Data.DataSet ds1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SendScriptDataToClient", ReplyAction="http://tempuri.org/IService1/SendScriptDataToClientResponse")]
        System.Data.DataSet SendScriptDataToClient(string EValCenterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SendScriptDataToClient", ReplyAction="http://tempuri.org/IService1/SendScriptDataToClientResponse")]
        System.Threading.Tasks.Task<System.Data.DataSet> SendScriptDataToClientAsync(string EValCenterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Update_script_data_copied_by_client_datetime", ReplyAction="http://tempuri.org/IService1/Update_script_data_copied_by_client_datetimeResponse")]
        string Update_script_data_copied_by_client_datetime(System.Data.DataTable dt1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Update_script_data_copied_by_client_datetime", ReplyAction="http://tempuri.org/IService1/Update_script_data_copied_by_client_datetimeResponse")]
        System.Threading.Tasks.Task<string> Update_script_data_copied_by_client_datetimeAsync(System.Data.DataTable dt1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/CheckUserID", ReplyAction="http://tempuri.org/IService1/CheckUserIDResponse")]
        System.Data.DataTable CheckUserID(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/CheckUserID", ReplyAction="http://tempuri.org/IService1/CheckUserIDResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> CheckUserIDAsync(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/CheckUserIDPassword", ReplyAction="http://tempuri.org/IService1/CheckUserIDPasswordResponse")]
        System.Data.DataTable CheckUserIDPassword(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/CheckUserIDPassword", ReplyAction="http://tempuri.org/IService1/CheckUserIDPasswordResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> CheckUserIDPasswordAsync(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDaywiseValidation", ReplyAction="http://tempuri.org/IService1/GetDaywiseValidationResponse")]
        System.Data.DataTable GetDaywiseValidation(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDaywiseValidation", ReplyAction="http://tempuri.org/IService1/GetDaywiseValidationResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetDaywiseValidationAsync(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/UpdateInstalledLog", ReplyAction="http://tempuri.org/IService1/UpdateInstalledLogResponse")]
        string UpdateInstalledLog(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/UpdateInstalledLog", ReplyAction="http://tempuri.org/IService1/UpdateInstalledLogResponse")]
        System.Threading.Tasks.Task<string> UpdateInstalledLogAsync(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ValuatorwiseCount", ReplyAction="http://tempuri.org/IService1/ValuatorwiseCountResponse")]
        System.Data.DataTable ValuatorwiseCount(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ValuatorwiseCount", ReplyAction="http://tempuri.org/IService1/ValuatorwiseCountResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> ValuatorwiseCountAsync(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetValuationScript", ReplyAction="http://tempuri.org/IService1/GetValuationScriptResponse")]
        System.Data.DataTable GetValuationScript(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetValuationScript", ReplyAction="http://tempuri.org/IService1/GetValuationScriptResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetValuationScriptAsync(System.Data.DataTable dtTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GenerateValScripts", ReplyAction="http://tempuri.org/IService1/GenerateValScriptsResponse")]
        string GenerateValScripts(System.Data.DataTable dtTemp);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GenerateValScripts", ReplyAction="http://tempuri.org/IService1/GenerateValScriptsResponse")]
        System.Threading.Tasks.Task<string> GenerateValScriptsAsync(System.Data.DataTable dtTemp);
    }
}
