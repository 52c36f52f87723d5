/*
 * Holds a user's account data, a shared static table that maps opaque string keys to lists of
 * opaque strings, and a set of read-only boolean permission properties. The boolean properties do
 * not consult the table, the instance's Permissions list or IsAdmin; each getter returns the
 * constant true. The Permissions list is a separate settable collection with no shown link to the
 * table or to the boolean properties.
 */
using System;
using System.Collections.Generic;

namespace Entity
{
    public class MyUser
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Stored as a plain string; nothing in this class hashes, checks or hides it, so any
        /// conversion must happen outside this type.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Nullable, so an unset value (null) stays distinct from false; no shown member reads it,
        /// so callers decide how null is treated.
        /// </summary>
        public bool? IsAdmin { get; set; }

        /// <summary>
        /// Null when no login has been recorded on this object; unlike CreateTime it does not fall
        /// back to a default date.
        /// </summary>
        public DateTime? LastLoginTime { get; set; }

        /// <summary>
        /// Non-nullable, so an instance whose value was never assigned reports DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Static and shared by every MyUser instance: readonly fixes only the reference, so any
        /// caller can still add, remove or change entries and list contents for the whole process.
        /// The collection initializer calls Add, so a repeated key would throw while the type
        /// initializes and make the class unusable on first access. Several values also occur as
        /// keys, and one key maps to an empty list, so lookups must handle zero items.
        /// </summary>
        public static readonly Dictionary<string, List<string>> PermissionsItems = new Dictionary<string, List<string>>()
        {
            {"$$3tIEBSP0GkhKBXeyUWuy8JcIfNMhMfZx9E16EuGHjwkM", new List<string>() { "$$HO5SpWgM2PuGBUHWBjDbeOO4GQKGzH2Scy63RBfVl0oM", "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$LfZWgb1LO9w8dpwrnR4LG3aAMhnnWIQHmVlZskWSUyf4", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4", "$$38FN8ivMl7C2vsN399rSe7CHuggHYRxNsWN_WtT_YdD4" } },
            {"$$65y7gZxZ1ypDmmGoMIEBSP0GkhKBXeyUWuy8JcIfNMhM", new List<string>() { "$$HO5SpWgM2PuGBUHWBjDbeOO4GQKGzH2Scy63RBfVl0oM", "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } },
            {"$$h0cO7KZ3P40QnWCdfGFOjQOombsu0E5bN6bzVhvrw_6M", new List<string>() { "$$HO5SpWgM2PuGBUHWBjDbeOO4GQKGzH2Scy63RBfVl0oM", "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } },
            {"$$Uul0iKoadjq1tJ6U_nc2Shb6APspeagSKaRaCStvmNzE", new List<string>() { "$$HO5SpWgM2PuGBUHWBjDbeOO4GQKGzH2Scy63RBfVl0oM", "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$LfZWgb1LO9w8dpwrnR4LG3aAMhnnWIQHmVlZskWSUyf4", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4", "$$38FN8ivMl7C2vsN399rSe7CHuggHYRxNsWN_WtT_YdD4" } },
            {"$$xwNLxopgBG9CxC8_S18wsfeKD4gFJRiOaTuQyBygfx3w", new List<string>() { "$$HO5SpWgM2PuGBUHWBjDbeOO4GQKGzH2Scy63RBfVl0oM", "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } },
            {"$$I4GjA$$gezlGk2WSIqxNGQBT1BWpgHh7r3dujJ6mVNE", new List<string>() { "$$HO5SpWgM2PuGBUHWBjDbeOO4GQKGzH2Scy63RBfVl0oM", "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } },
            {"$$38FN8ivMl7C2vsN399rSe7CHuggHYRxNsWN_WtT_YdD4", new List<string>() { "$$HO5SpWgM2PuGBUHWBjDbeOO4GQKGzH2Scy63RBfVl0oM", "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } },
            {"$$iQfAMCNszEyB6kUFAJEaXfXXx3ML6f9pR2QDHaakOMFE", new List<string>() },
            {"$$$$UWD0kCJEDE2uMUesXa90oGkC0irdjUGWVeZ$Irt5ws", new List<string>() { "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$LfZWgb1LO9w8dpwrnR4LG3aAMhnnWIQHmVlZskWSUyf4", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } },
            {"$$iFDZGrjo_Y7$Tmw8RkI6hzg2k4$RDyZYmUO3Y_UhCT", new List<string>() { "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$LfZWgb1LO9w8dpwrnR4LG3aAMhnnWIQHmVlZskWSUyf4", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } },
            {"$$_3QrQEUxVEaQeCtR2oZXnyECsKRh87vcnk2S9z8CwA2o", new List<string>() { "$$PdF0b1lhv2i2pfSKZ2b0yEdqkY0dmkSY27y3omFH4a00", "$$LfZWgb1LO9w8dpwrnR4LG3aAMhnnWIQHmVlZskWSUyf4", "$$tuFTocjgqZyZU2frMEj5hT6cGURjEaO572aQiDvdwTf4" } }
        };

        /// <summary>
        /// Every Perm getter in this class returns the literal true without reading IsAdmin,
        /// Permissions or PermissionsItems, so a check through any of them passes for each
        /// instance, admin or not.
        /// </summary>
        public bool PermReceivableView
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableEdit
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableDelete
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableDetailView
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableDetailAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableDetailDelete
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableInvoiceView
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableInvoiceAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermReceivableInvoiceDelete
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The Payable group mirrors the Receivable group member for member (view, add, edit and
        /// delete, then the detail and invoice variants), so a change to how one side is gated has
        /// to be repeated on the other.
        /// </summary>
        public bool PermPayableView
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableEdit
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableDelete
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableDetailView
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableDetailAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableDetailDelete
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableInvoiceView
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableInvoiceAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermPayableInvoiceDelete
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The Off group has only view, add and delete, with no edit counterpart, unlike the
        /// Receivable and Payable groups above.
        /// </summary>
        public bool PermOffView
        {
            get
            {
                return true;
            }
        }

        public bool PermOffAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermOffDelete
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A single flag with no view, add, edit or delete split.
        /// </summary>
        public bool PermChart
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The Company, Project and Employee groups each expose add, edit and delete but no view
        /// property.
        /// </summary>
        public bool PermCompanyAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermCompanyEdit
        {
            get
            {
                return true;
            }
        }

        public bool PermCompanyDelete
        {
            get
            {
                return true;
            }
        }

        public bool PermProjectAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermProjectEdit
        {
            get
            {
                return true;
            }
        }

        public bool PermProjectDelete
        {
            get
            {
                return true;
            }
        }

        public bool PermEmployeeAdd
        {
            get
            {
                return true;
            }
        }

        public bool PermEmployeeEdit
        {
            get
            {
                return true;
            }
        }

        public bool PermEmployeeDelete
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Null until assigned, since the property has no initializer; nothing shown fills it from
        /// PermissionsItems or reads it, so its contents do not change any Perm getter.
        /// </summary>
        public List<string> Permissions { get; set; }
    }
}
