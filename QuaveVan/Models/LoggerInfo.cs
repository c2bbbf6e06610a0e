/*
 * Carries a log message and its extra arguments; the lowercase property names serialize exactly as
 * written.
 */
namespace QuaveVan.Models
{
    public class LoggerInfo
    {
        public string message { get; set; }

        public object[] optionalParams { get; set; }
    }
}
