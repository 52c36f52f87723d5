/*
 * Plain data holder for a payable: an amount with settled and invoiced figures, linked company,
 * project and employee, a remark, and start, target and creation times.
 */
using System;
using Entity;

namespace Entity
{
    public class MyPayable
    {
        public String Id {get;set;} 
        public String No {get;set;} 
        public MyCompany Company {get;set;} 
        public MyProject Project {get;set;} 
        public Decimal Amount {get;set;} 
        public Decimal Settled {get;set;} 
        public Decimal Invoice {get;set;} 
        public DateTime StartTime {get;set;} 
        public DateTime TargetTime {get;set;} 
        public MyEmployee Employee {get;set;} 
        public String Remark {get;set;} 
        public DateTime CreateTime {get;set;} 
    }
}
