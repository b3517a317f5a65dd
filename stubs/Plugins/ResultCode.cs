// Stand-in for the 91 SDK's result codes (namespace ZenraVan), as ND91CallbackMessage compares them.
namespace ZenraVan
{
    public class ResultCode
    {
        public const int NPayResultInitSuccess = 0;
        public const int NPayResultLoginSuccess = 0;
        public const int NPayResultLoginAgain = 1;
        public const int NPayResultLoginAccountActivation = 2;
        public const int NPayResultPaySuccess = 0;
    }
}
