namespace Entity
{
    /// <summary>
    /// 差错的原因
    /// </summary>
    public enum OffReason
    {
    }

    /// <summary>
    /// 差错的类型：属于应收或应付
    /// </summary>
    public enum OffType
    {
        Receivable,
        Payable
    }
}
