/*
 * Inherits every member of MyPayableInvoiceRelation and adds none of its own.
 */
using Entity;

namespace Entity
{
    public class MyPayableInvoiceRelationFilter : MyPayableInvoiceRelation
    {
    }
}
