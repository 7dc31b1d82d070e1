/*
 * Plain name and value string pairs, grouped into an array, with no logic of their own.
 */
namespace BatchProcess
{
    public class CustomProperties
    {
        public CustomProperty[] Properties { get; set; }
    }

    public class CustomProperty
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
