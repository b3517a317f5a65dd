/// <summary>
/// Values of Core.Market, the store platform read from the Platform config (0 when absent).
/// </summary>
public class Market_Const
{
    public const int Internal_HTTP = 0;
    public const int UCGAMESDK = 1001;
    public const int ND91SDK = 1002;
}
