/*
 * Holds the id and Nome properties that every filter class here inherits.
 */
namespace QuaveVan
{
    public class BaseFilter
    {
        public int id { get; set; }
        public string Nome { get; set; }
    }
}
