/*
 * SOAP-encoded type pairing a check flag with an array of user detail records.
 */
namespace GarviNix.SSO {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.SoapTypeAttribute("UserInfoResult", "http://iams.example/types/WebService")]
    public class UserInfoResult {
        public bool check;
        public UserInfoDetail[] userInfo;
    }
}
