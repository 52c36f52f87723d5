/*
 * Carries one named row of summary totals, with a receivable set and a matching payable set of
 * amounts plus a free Tag string. The class only stores these figures; nothing here computes, sums
 * or checks them.
 */
namespace Entity
{
    public class MySumItem
    {
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Decimal properties default to 0, so every total reads as zero until assigned.
        /// </summary>
        public decimal ReceivableAmount
        {
            get;
            set;
        }

        public decimal ReceivableAmountSettled
        {
            get;
            set;
        }

        /// <summary>
        /// Stored on its own rather than derived, so nothing here makes settled plus unsettled
        /// equal the total.
        /// </summary>
        public decimal ReceivableAmountUnSettled
        {
            get;
            set;
        }

        public decimal ReceivableDetailAmount
        {
            get;
            set;
        }

        public decimal ReceivableInvoiceAmount
        {
            get;
            set;
        }

        public decimal ReceivableOffAmount
        {
            get;
            set;
        }

        /// <summary>
        /// The payable fields mirror the six receivable fields one for one.
        /// </summary>
        public decimal PayableAmount
        {
            get;
            set;
        }

        public decimal PayableAmountSettled
        {
            get;
            set;
        }

        public decimal PayableAmountUnSettled
        {
            get;
            set;
        }

        public decimal PayableDetailAmount
        {
            get;
            set;
        }

        public decimal PayableInvoiceAmount
        {
            get;
            set;
        }

        public decimal PayableOffAmount
        {
            get;
            set;
        }

        public string Tag
        {
            get;
            set;
        }
    }
}
