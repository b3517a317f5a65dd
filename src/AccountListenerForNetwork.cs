/*
 * Receives the EvdeRo account callbacks for the instance Core registers in Awake. Every callback
 * is empty except the network disconnect, which hands over to Core.ChangeAccount.
 */
using EvdeRo;

public class AccountListenerForNetwork : IAccountListener
{
    public override void onAccountBeginLogin( IAccount pClientAccount , SWIGTYPE_p_int Reserve )
    {
    }
    public override void onAccountLoginSuccess( IAccount pClientAccount , SWIGTYPE_p_int UserId )
    {
    }
    public override void onAccountLoginFail( IAccount pClientAccount , SWIGTYPE_p_int Reserve )
    {
    }
    public override void onAccountLogout( IAccount pClientAccount , SWIGTYPE_p_int Reserve )
    {
    }
    public override void onAccountRegistFail( IAccount pClientAccount, int Result )   
    {
    }

    public override void onNetworkDisconnect( IAccount pClientAccount , SWIGTYPE_p_int Result )
    {
        // Goes back to the Login scene if elsewhere and logs the account out, so a dropped
        // connection forces a fresh login.
        Core.getCore().ChangeAccount();
    }

    public override void onQueryPlatformAccountCompleted( IAccount pClientAccount )     
    {

    }     
}
