/*
 * XAML markup extension that turns its Source text, which is the content property, into an image
 * from this assembly's embedded resources.
 */
using QuaveVan.Helpers;
using System.Reflection;
using System.Resources;

namespace QuaveVan.Extensions;

[ContentProperty(nameof(Source))]
public class ImageResourceExtension : IMarkupExtension
{
    public string Source { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        // A missing Source gives null instead of an image.
        if (Source == null)
            return null;
        return ImageSource.FromResource(Source, typeof(ImageResourceExtension).GetTypeInfo().Assembly);
    }
}
