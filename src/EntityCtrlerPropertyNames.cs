/// <summary>
/// Property keys of the entity controllers, the same strings other scripts pass as literals.
/// </summary>
public class EntityCtrlerPropertyNames
{
    /// <summary>
    /// Keys for the controller named EntityCtrlerNames.PlayerBaseInfo. Each constant's value equals
    /// its own name, so a renamed constant must keep its string, because scripts that pass literals
    /// match it by exact text.
    /// </summary>
    public class PlayerBaseInfo
    {
        public const string Coin = "Coin";
        public const string Gold = "Gold";
        public const string Level = "Level";
        public const string Exp = "Exp";
        public const string Power = "Power";
        public const string Prestige = "Prestige";
        public const string NickName = "NickName";
        public const string FriendlyBean = "FriendlyBean";
        public const string FriendlyBeanInPool = "FriendlyBeanInPool";
        public const string FriendlyBeanPoolCapacity = "FriendlyBeanPoolCapacity";
        public const string CardBagCapacity = "CardBagCapacity";
        public const string BaseVIPScore = "BaseVIPScore";
        public const string RechargeVIPScore = "RechargeVIPScore";
    }
}
