using System;
using Entity;

namespace Entity
{
    /// <summary>
    /// One invoice of a company, held apart from any bill.
    /// </summary>
    public class MyReceivableInvoice
    {
        public String Id {get;set;} 
        public String No {get;set;} 
        public MyCompany Company {get;set;} 
        public Decimal Amount {get;set;} 
        public MyEmployee Employee {get;set;} 
        public String Remark {get;set;} 
        public DateTime StartTime {get;set;} 
        public DateTime CreateTime {get;set;} 
    }
}
