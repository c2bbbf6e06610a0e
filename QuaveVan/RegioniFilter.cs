/*
 * Returns the inherited Nome unchanged through IFilter's GetNome.
 */
namespace QuaveVan
{
    public class RegioniFilter : BaseFilter,IFilter
    {
        public string GetNome()
        {
            return Nome;
        }
    }
}
