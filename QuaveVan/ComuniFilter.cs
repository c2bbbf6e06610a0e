/*
 * Returns the inherited Nome unchanged when asked for its IFilter name.
 */
namespace QuaveVan
{
    public class ComuniFilter : BaseFilter,IFilter
    {
        public string GetNome()
        {
            return Nome;
        }
    }
}
