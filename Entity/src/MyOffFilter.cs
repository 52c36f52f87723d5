/*
 * Search criteria extending MyOff with optional lower and upper bounds on creation time and on
 * amount, each nullable.
 */
namespace Entity
{
    using System;

    public class MyOffFilter : MyOff
    {
        public DateTime? CreateTimeMin
        {
            get;
            set;
        }

        public DateTime? CreateTimeMax
        {
            get;
            set;
        }

        public decimal? AmountMin
        {
            get;
            set;
        }

        public decimal? AmountMax
        {
            get;
            set;
        }
    }
}
