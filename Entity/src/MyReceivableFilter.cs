using System;
using Entity;

namespace Entity
{
    /// <summary>
    /// The receivable twin of MyPayableFilter: each Min bound is included, each Max bound is not.
    /// </summary>
    public class MyReceivableFilter : MyReceivable
    {
        public DateTime? StartTimeMin {get;set;} 
        public DateTime? StartTimeMax {get;set;} 

        public DateTime? TargetTimeMin {get;set;} 
        public DateTime? TargetTimeMax {get;set;} 

        public Decimal? AmountMin {get;set;} 
        public Decimal? AmountMax {get;set;} 

        public Boolean? IsFinishedAmount {get;set;} 
        public Boolean? IsFinishedInvoice {get;set;} 

        public int Limit {get;set;} 
    }
}
