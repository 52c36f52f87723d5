/*
 * Describes an employee record, with a fixed identifier marking one reserved system entry that
 * IsSYS detects by exact comparison against Id.
 */
using System;

namespace Entity
{
    public class MyEmployee
    {
        public static string SYS_ID
        {
            get
            {
                return "MyE.SYS";
            }
        }

        /// <summary>
        /// An ordinal, case-sensitive match, so a null or differently cased Id yields false.
        /// </summary>
        public bool IsSYS
        {
            get
            {
                return this.Id == SYS_ID;
            }
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string Tel { get; set; }

        public bool? Default { get; set; }

        public bool? Enabled { get; set; }

        public string Remark { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
