/*
 * Callback contract for reporting progress as current out of total, with an optional message.
 */
namespace QuaveVan.Helpers;

public interface IProgressHandler
{
    void ProgressChanged(long current, long total, string message = null);
}
