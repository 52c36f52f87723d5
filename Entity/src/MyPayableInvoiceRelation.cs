using System;
using Entity;

namespace Entity
{
    /// <summary>
    /// Links one invoice to one bill by Id; Amount is the share of the invoice applied.
    /// </summary>
    public class MyPayableInvoiceRelation
    {
        public String Payable {get;set;} 
        public MyPayableInvoice Invoice {get;set;} 
        public Decimal Amount {get;set;} 
        public DateTime StartTime {get;set;} 
        public DateTime CreateTime {get;set;} 
    }
}
