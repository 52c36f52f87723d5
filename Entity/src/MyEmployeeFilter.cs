/*
 * Reuses every employee field and adds a Keyword string alongside them.
 */
namespace Entity
{
    public class MyEmployeeFilter : MyEmployee
    {
        public string Keyword { get; set; }
    }
}
