/*
 * Returns NomeNegozio, not the inherited Nome, as its IFilter name.
 */
namespace QuaveVan
{
    public class EsercenteFilter : BaseFilter,IFilter
    {
        public string NomeNegozio { get; set; }

        public string GetNome()
        {
            return NomeNegozio;
        }

    }
}
