/*
 * Links a payable, referenced only by a string, to a detail record, with its own amount and times.
 */
using System;
using Entity;

namespace Entity
{
    public class MyPayableDetailRelation
    {
        public String Payable {get;set;} 
        public MyPayableDetail Detail {get;set;} 
        public Decimal Amount {get;set;} 
        public DateTime StartTime {get;set;} 
        public DateTime CreateTime {get;set;} 
    }
}
