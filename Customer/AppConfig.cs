/*
 * Hands the assembly that contains AppConfig to the singleton configuration objects of the
 * customer forms and pages, which each hold it in AppAssembly.
 */
using System.Collections.Generic;
using System.Reflection;
using QuaveVan;

namespace Customer
{
    public static class AppConfig
    {
        public static void Init()
        {
			// The same assembly reference is reused for every assignment below.
			var assembly = typeof(AppConfig).GetTypeInfo().Assembly;

			ConfigCliente.Instance.AppAssembly = assembly;

			#region Forms

			AcquistoConfigurazione.Instance.AppAssembly = assembly;
			ConfigurazioneBase<List<Item>, HomeData>.Instance.AppAssembly = assembly;
			ConfigurazioneBase<List<Menu>, MenuData>.Instance.AppAssembly = assembly;
			PrenotazioneCon.Instance.AppAssembly = assembly;
			RegistrazioneConfigurazione.Instance.AppAssembly = assembly;

			#endregion

			#region Pages
			ConfigCliente.Instance.AppAssembly = assembly;

			#endregion
		}
    }
}
