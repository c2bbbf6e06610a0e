/*
 * Contract for a platform social login that hands back a SocialLoginInfo through a callback, plus
 * logout.
 */
using QuaveVan.Models;

namespace QuaveVan.Dependency;

public interface IPlatformLoginService
{
    void Login(Action<SocialLoginInfo> callback);

    void Logout();
}
