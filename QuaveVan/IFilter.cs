/*
 * Lets each filter type choose which property supplies its name.
 */
namespace QuaveVan
{
    public interface IFilter
    {
        string GetNome();
    }
}
