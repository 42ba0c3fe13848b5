// 受风控开关控制的功能
public enum RiskModule
{
    /// <summary>
    /// Its ToString name is the key RiskController looks up.
    /// </summary>
    PHONE_VOUCHER,
}
