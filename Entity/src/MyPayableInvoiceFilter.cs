/*
 * Extends MyPayableInvoice with nullable start time and amount bounds and a nullable finished
 * flag.
 */
using System;
using Entity;

namespace Entity
{
    public class MyPayableInvoiceFilter : MyPayableInvoice
    {
        public DateTime? StartTimeMin {get;set;} 
        public DateTime? StartTimeMax {get;set;} 

        public Decimal? AmountMin {get;set;} 
        public Decimal? AmountMax {get;set;} 

        public Boolean? IsFinished {get;set;}
    }
}
