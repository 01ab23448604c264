/*
 * Checks service credentials against the facility statistical report SOAP service, whose client is
 * built once per instance from a named binding. Callers must first call XmlCryptSetting with the
 * expected token, because AuthenticationTest compares the stored token before any other work and
 * throws InvalidTokenException otherwise. RunInDemoMode replaces the remote call with a fixed
 * reply.
 */
using System;
using System.ServiceModel;
using ZenlaZo.Helper;

namespace ZenlaZo.Implementations
{
    public class NehEhrSv : INehEhrSv
    {
        #region Private Fields
        private string _cryptPassPhrase;
        private string _token;
        private bool _isUseCrypt;
        private bool _isDemo; //Only when testing this library
        
        private const string DEFAULT_TOKEN = "wecare@calravo";
        private readonly DohNehehrsvService.Online_Health_Facility_Statistical_Report_SystemPortType _serviceClient = ServiceManager.CreateServiceClient<DohNehehrsvService.Online_Health_Facility_Statistical_Report_SystemPortType>("DohNehehrsvServiceBinding");
        private PhilHealthEClaimsEncryptor xmlCryptor = new PhilHealthEClaimsEncryptor();

        #endregion

        #region Constructor
        public NehEhrSv()
        {
            _isDemo = false;
            _isUseCrypt = false;
            xmlCryptor.LoggingEnabled = false;
        }

        #endregion

        #region Public Methods.
        public void XmlCryptSetting(string token, string pCryptPassPhrase, bool pIsUseCrypt)
        {
            _token = token;
            _cryptPassPhrase = pCryptPassPhrase;
            _isUseCrypt = pIsUseCrypt;
        }

        public void RunInDemoMode(bool value)
        {
            _isDemo = value;
        }

        /// <summary>
        /// Use this method to authenticate your username and password with the server. If the credentials are valid, then it returns with a success message.
        /// </summary>
        /// <returns>string value either Online or Offline</returns>
        public string AuthenticationTest()
        {
            // _token stays null until XmlCryptSetting runs, so a fresh instance fails here even in
            // demo mode.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string response;
                if (_isDemo)
                {
                    // Demo mode never reaches the network and always reports Offline.
                    response="Offline";
                }
                else
                {
                    // Blocking on Result wraps service faults in an AggregateException, which the
                    // catch below unwraps.
                    response = _serviceClient.authenticationTestAsync("YOUR_SERVICE_USERNAME", "YOUR_SERVICE_PASSWORD").Result;
                }
                return response;
            }
            catch (Exception ex)
            {
                // Rethrows the innermost of up to two nested exceptions, so callers see the
                // service fault rather than its task wrapper.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }
        #endregion
    }
}
