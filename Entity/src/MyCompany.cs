/*
 * Holds one company record as plain settable properties: identity, a two-level category, contact
 * details, payable and receivable flags, and five payment type and account pairs. Two read-only
 * properties compute views from these fields on each read.
 */
namespace Entity
{
    using System;
    using System.Collections.Generic;

    public class MyCompany
    {
        public string Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Category1
        {
            get;
            set;
        }

        public string Category2
        {
            get;
            set;
        }

        public string ContactName
        {
            get;
            set;
        }

        public string ContactTel
        {
            get;
            set;
        }

        public string Address
        {
            get;
            set;
        }

        public string Remark
        {
            get;
            set;
        }

        public DateTime CreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Three-state value: null is distinct from false, so readers must handle the unset case as
        /// well as true and false.
        /// </summary>
        public bool? IsPayable
        {
            get;
            set;
        }

        public bool? IsReceivable
        {
            get;
            set;
        }

        public string TargetRange
        {
            get;
            set;
        }

        public string PayType
        {
            get;
            set;
        }

        public string PayAccount
        {
            get;
            set;
        }

        /// <summary>
        /// Slots 2 to 5 repeat the PayType and PayAccount pair of the first slot, each type
        /// matching the account with the same suffix.
        /// </summary>
        public string PayType_2
        {
            get;
            set;
        }

        public string PayAccount_2
        {
            get;
            set;
        }

        public string PayType_3
        {
            get;
            set;
        }

        public string PayAccount_3
        {
            get;
            set;
        }

        public string PayType_4
        {
            get;
            set;
        }

        public string PayAccount_4
        {
            get;
            set;
        }

        public string PayType_5
        {
            get;
            set;
        }

        public string PayAccount_5
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a new list on every read, always five entries in slot order with unset slots kept
        /// as null; changing the list leaves the properties unchanged.
        /// </summary>
        public List<string> PayTypesList =>
            new List<string> { 
                this.PayType, this.PayType_2, this.PayType_3, this.PayType_4, this.PayType_5 };

        /// <summary>
        /// The second slash appears only when Category2 is not null: "Parts" and "Bolts" give
        /// "/Parts/Bolts", while "Parts" and null give "/Parts"; a null Category1 concatenates as
        /// empty.
        /// </summary>
        public string CategoryPath =>
            "/" + this.Category1 + (this.Category2 == null ? null : "/") + this.Category2;
    }
}
