/*
 * Extends the detail record with nullable lower and upper bounds on start time and on amount.
 */
using System;
using Entity;

namespace Entity
{
    public class MyPayableDetailFilter : MyPayableDetail
    {
        public DateTime? StartTimeMin {get;set;} 
        public DateTime? StartTimeMax {get;set;} 

        public Decimal? AmountMin {get;set;}
        public Decimal? AmountMax {get;set;}
    }
}
