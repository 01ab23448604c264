using System.Configuration;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace ZenlaZo
{
    public class ServiceManager
    {
        /// <summary>An appSettings value of the library's own ZenlaZo.dll.config, or the default when it is missing or empty.</summary>
        public static string Setting(string key, string defaultValue)
        {
            var value = ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location).AppSettings.Settings[key]?.Value;
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public static T CreateServiceClient<T>(string configName)
        {
            string currentAssemblyLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(currentAssemblyLocation);

            // Create the channel factory using the configuration file
            ConfigurationChannelFactory<T> channelFactory = new ConfigurationChannelFactory<T>(configName, configuration, null);
            // Each call builds a new ChannelFactory from the config file, so the cost of reading
            // the config is paid per client.
            T client = channelFactory.CreateChannel();


            // Set up ServicePointManager for TLS and expect100Continue
            System.Net.ServicePointManager.Expect100Continue = true;
            // This is process-wide and replaces the enabled protocols with TLS 1.2 only. It
            // affects every HttpWebRequest in the app, and only connections opened after this call
            // use it.
            System.Net.ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls12;

            return client;
        }
    }
}
