namespace Entity
{
    /// <summary>
    /// Totals of the bills of one employee, on the receivable side and on the payable side.
    /// </summary>
    public class MyAgentSum
    {
        public string Name { get; set; }

        public string Tag { get; set; }

        public decimal ReceivableAmount { get; set; }

        public decimal ReceivableAmountSettled { get; set; }

        public decimal PayableAmount { get; set; }

        public decimal PayableAmountSettled { get; set; }
    }
}
