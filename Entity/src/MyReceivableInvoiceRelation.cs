using System;
using Entity;

namespace Entity
{
    /// <summary>
    /// Links one invoice to one bill by Id; Amount is the share of the invoice applied.
    /// </summary>
    public class MyReceivableInvoiceRelation
    {
        public String Receivable {get;set;} 
        public MyReceivableInvoice Invoice {get;set;} 
        public Decimal Amount {get;set;} 
        public DateTime StartTime {get;set;} 
        public DateTime CreateTime {get;set;} 
    }
}
