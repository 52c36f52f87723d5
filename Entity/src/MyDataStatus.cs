namespace Entity
{
    /// <summary>
    /// Open sums over every company: what is not yet settled and not yet invoiced, on each side.
    /// </summary>
    public class MyDataStatus
    {
        public decimal ReceivableSumUnSettled { get; set; }

        public decimal ReceivableSumUnInvoice { get; set; }

        public decimal PayableSumUnSettled { get; set; }

        public decimal PayableSumUnInvoice { get; set; }
    }
}
