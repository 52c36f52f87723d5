/*
 * Company search criteria: every MyCompany field plus a free-text keyword.
 */
namespace Entity
{
    public class MyCompanyFilter : MyCompany
    {
        public string Keyword
        {
            get;
            set;
        }
    }
}
