/*
 * Returns the inherited Nome unchanged when asked for its IFilter name.
 */
namespace QuaveVan
{
    public class CategorieEsercentiFilter : BaseFilter,IFilter
    {
        public string GetNome()
        {
            return Nome;
        }
    }
}
