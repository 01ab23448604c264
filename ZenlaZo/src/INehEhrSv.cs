/*
 * Declares a single parameterless string method and, unlike the neighbouring interfaces, carries
 * no COM attributes.
 */
using System.ServiceModel;
using System.Web;
namespace ZenlaZo
{
    public interface INehEhrSv
    {
        string AuthenticationTest();
    }
}
