/*
 * Returns its own lowercase nome as its IFilter name, ignoring the inherited Nome.
 */
namespace QuaveVan
{
    public class CategorieFilter : BaseFilter, IFilter
    {
        public string nome { get; set; }

        public string GetNome()
        {
            return nome;
        }

    }
}
