using System.Data;

namespace Veldazo
{
    /// <summary>
    /// One call of a service method, posted to the site as XML.
    /// </summary>
    public class ServiceCall
    {
        public string Method;
        public string Session;
        public string[] Arguments;
        public DataSet Data;
    }

    /// <summary>
    /// The site's answer to a ServiceCall: a value, a DataSet, or the error message.
    /// </summary>
    public class ServiceReply
    {
        public string Value;
        public DataSet Data;
        public string Error;
    }
}
