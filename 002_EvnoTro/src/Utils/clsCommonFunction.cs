// Method codes the pages pass to CommonFunctionInterface.CallWebService (0 = GET, 1 = POST).
namespace EvnoTro.Utils
{
    public class clsCommonFunction
    {
        public static class QueryType
        {
            public const int Create = 1;
        }
    }

    public static class CommonFunctionProvider
    {
        public static class co
        {
            public const int GET_List = 0;
        }
    }
}

namespace EvnoTro
{
    public enum RequestType { GET, POST }
}

namespace EvnoTro.Constants
{
    public static class StringConstants
    {
    }
}
