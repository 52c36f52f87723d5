/*
 * Holds one configuration entry as a settable key and value string pair.
 */
namespace Entity
{
    public class MyConfig
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
