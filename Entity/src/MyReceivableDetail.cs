using System;
using Entity;

namespace Entity
{
    /// <summary>
    /// One payment received from a company, held apart from any receivable.
    /// </summary>
    public class MyReceivableDetail
    {
        public String Id {get;set;} 
        public String No {get;set;} 
        public MyCompany Company {get;set;} 
        public Decimal Amount {get;set;} 
        public String PayType {get;set;} 
        public String PayAccount {get;set;} 
        public MyBank Bank {get;set;} 
        public MyEmployee Employee {get;set;} 
        public String Remark {get;set;} 
        public DateTime StartTime {get;set;} 
        public DateTime CreateTime {get;set;} 
    }
}
