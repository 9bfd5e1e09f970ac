namespace OnMarkWin.ServiceReference1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service1Client : System.ServiceModel.ClientBase<OnMarkWin.ServiceReference1.IService1>, OnMarkWin.ServiceReference1.IService1 {
        
        public Service1Client() {
        }
        
        public Service1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataTable ReceiveScriptMarks(System.Data.DataSet ds1) {
            return base.Channel.ReceiveScriptMarks(ds1);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> ReceiveScriptMarksAsync(System.Data.DataSet ds1) {
            return base.Channel.ReceiveScriptMarksAsync(ds1);
        }
        
        public System.Data.DataSet SendScriptDataToClient(string EValCenterID) {
            return base.Channel.SendScriptDataToClient(EValCenterID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> SendScriptDataToClientAsync(string EValCenterID) {
            return base.Channel.SendScriptDataToClientAsync(EValCenterID);
        }
        
        public string Update_script_data_copied_by_client_datetime(System.Data.DataTable dt1) {
            return base.Channel.Update_script_data_copied_by_client_datetime(dt1);
        }
        
        public System.Threading.Tasks.Task<string> Update_script_data_copied_by_client_datetimeAsync(System.Data.DataTable dt1) {
            return base.Channel.Update_script_data_copied_by_client_datetimeAsync(dt1);
        }
        
        public System.Data.DataTable CheckUserID(System.Data.DataTable dtTemp) {
            return base.Channel.CheckUserID(dtTemp);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> CheckUserIDAsync(System.Data.DataTable dtTemp) {
            return base.Channel.CheckUserIDAsync(dtTemp);
        }
        
        public System.Data.DataTable CheckUserIDPassword(System.Data.DataTable dtTemp) {
            return base.Channel.CheckUserIDPassword(dtTemp);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> CheckUserIDPasswordAsync(System.Data.DataTable dtTemp) {
            return base.Channel.CheckUserIDPasswordAsync(dtTemp);
        }
        
        public System.Data.DataTable GetDaywiseValidation(System.Data.DataTable dtTemp) {
            return base.Channel.GetDaywiseValidation(dtTemp);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetDaywiseValidationAsync(System.Data.DataTable dtTemp) {
            return base.Channel.GetDaywiseValidationAsync(dtTemp);
        }
        
        public string UpdateInstalledLog(System.Data.DataTable dtTemp) {
            return base.Channel.UpdateInstalledLog(dtTemp);
        }
        
        public System.Threading.Tasks.Task<string> UpdateInstalledLogAsync(System.Data.DataTable dtTemp) {
            return base.Channel.UpdateInstalledLogAsync(dtTemp);
        }
        
        public System.Data.DataTable ValuatorwiseCount(int UserID) {
            return base.Channel.ValuatorwiseCount(UserID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> ValuatorwiseCountAsync(int UserID) {
            return base.Channel.ValuatorwiseCountAsync(UserID);
        }
        
        public System.Data.DataTable GetValuationScript(System.Data.DataTable dtTemp) {
            return base.Channel.GetValuationScript(dtTemp);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetValuationScriptAsync(System.Data.DataTable dtTemp) {
            return base.Channel.GetValuationScriptAsync(dtTemp);
        }
        
        public string GenerateValScripts(System.Data.DataTable dtTemp) {
            return base.Channel.GenerateValScripts(dtTemp);
        }
        
        public System.Threading.Tasks.Task<string> GenerateValScriptsAsync(System.Data.DataTable dtTemp) {
            return base.Channel.GenerateValScriptsAsync(dtTemp);
        }
    }
}
