/*
 * Plain data holder for a payment detail: an amount with pay type, pay account and bank, plus
 * linked company and employee, a remark, and start and creation times.
 */
using System;
using Entity;

namespace Entity
{
    public class MyPayableDetail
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
