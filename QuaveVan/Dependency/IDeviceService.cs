/*
 * Contract for platform code that supplies a device identifier and opens URLs.
 */
namespace QuaveVan.Dependency;

public interface IDeviceService
{
    string GetDeviceId();

    void OpenUrl(string url);
}
