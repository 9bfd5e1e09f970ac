/*
 * Client proxy for the remote IService1 service. Each method passes its DataSet, DataTable or
 * string argument to the matching call on base.Channel, the channel ClientBase builds for the
 * contract, and returns that call's result unchanged. The constructors only choose how the
 * endpoint is found: from the application configuration, by endpoint name, or from an explicit
 * binding and address.
 */
namespace OnMarkWin.ServiceReference2 {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service1Client : System.ServiceModel.ClientBase<IService1>, IService1 {
        
        /// <summary>
        /// Uses the IService1 endpoint defined in the application's configuration file.
        /// </summary>
        public Service1Client() {
        }
        
        public Service1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The string address replaces the address of the named configured endpoint, which still
        /// supplies the binding.
        /// </summary>
        public Service1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file, because the binding and address are both given in code.
        /// </summary>
        public Service1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Blocks until the service replies, and errors from the remote call are raised here as
        /// exceptions.
        /// </summary>
        public System.Data.DataTable ReceiveScriptMarks(System.Data.DataSet ds1) {
            return base.Channel.ReceiveScriptMarks(ds1);
        }
        
        /// <summary>
        /// Returns a task right away instead of blocking the caller.
        /// </summary>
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
    }
}
