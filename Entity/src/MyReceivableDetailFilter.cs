/*
 * Adds nullable Min and Max values for start time and amount to every member of
 * MyReceivableDetail.
 */
using System;
using Entity;

namespace Entity
{
    /// <summary>
    /// The receivable twin of MyPayableDetailFilter.
    /// </summary>
    public class MyReceivableDetailFilter : MyReceivableDetail
    {
        public DateTime? StartTimeMin {get;set;} 
        public DateTime? StartTimeMax {get;set;} 

        public Decimal? AmountMin {get;set;}
        public Decimal? AmountMax {get;set;}
    }
}
