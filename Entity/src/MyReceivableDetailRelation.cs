using System;
using Entity;

namespace Entity
{
    /// <summary>
    /// Links one payment to one receivable by Id; Amount is the share of the payment applied.
    /// </summary>
    public class MyReceivableDetailRelation
    {
        public String Receivable {get;set;} 
        public MyReceivableDetail Detail {get;set;} 
        public Decimal Amount {get;set;} 
        public DateTime StartTime {get;set;} 
        public DateTime CreateTime {get;set;} 
    }
}
