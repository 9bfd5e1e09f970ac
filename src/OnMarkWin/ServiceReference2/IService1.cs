namespace OnMarkWin.ServiceReference2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference2.IService1")]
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
    }
}
