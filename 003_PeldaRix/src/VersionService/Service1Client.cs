namespace PeldaRix.VersionService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Service1Client : System.ServiceModel.ClientBase<PeldaRix.VersionService.IService1>, PeldaRix.VersionService.IService1 {
        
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
        
        public string InsertVerInfo(AutoUpdate.ServiceReference1.UpdateCon verInfo) {
            return base.Channel.InsertVerInfo(verInfo);
        }
        
        public string[] GetSubVerInfo(string gra, string sver) {
            return base.Channel.GetSubVerInfo(gra, sver);
        }
        
        public string[] GetSubVerUplistBySubcode(string gra, string subcode, string sver, string dver) {
            return base.Channel.GetSubVerUplistBySubcode(gra, subcode, sver, dver);
        }
        
        public string[] GetSubVerUplistBySubcodeHttp(string gra, string subcode, string sver, string dver) {
            return base.Channel.GetSubVerUplistBySubcodeHttp(gra, subcode, sver, dver);
        }
        
        public string[] GetVerInfoByColumnid(string gra, string columnid, string cover, string sver) {
            return base.Channel.GetVerInfoByColumnid(gra, columnid, cover, sver);
        }
        
        public string[] GetVerInfoByColumnidHttp(string gra, string columnid, string cover, string sver) {
            return base.Channel.GetVerInfoByColumnidHttp(gra, columnid, cover, sver);
        }
        
        public string[] GetColumVerUplistBySubcode(string gra, string subcode, string sver) {
            return base.Channel.GetColumVerUplistBySubcode(gra, subcode, sver);
        }
        
        public string GetSubNewTime(string gra, string sver) {
            return base.Channel.GetSubNewTime(gra, sver);
        }
        
        public string GetColumNewTime(string gra, string subcode, string sver) {
            return base.Channel.GetColumNewTime(gra, subcode, sver);
        }
        
        public string[] GetScheduleSql(string gra, string dver) {
            return base.Channel.GetScheduleSql(gra, dver);
        }
    }
}
