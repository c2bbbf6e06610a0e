namespace QuaveVan;

// Placeholder type for library compatibility with Android.
// This may change in the future.
public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
{
}
