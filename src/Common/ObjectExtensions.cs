/*
 * Copies properties from src into dst through the platform IUtils service, which is looked up on
 * every call.
 */
namespace Common
{
    public static class ObjectExtensions
    {
        public static void Copy(this object dst, object src)
        {
            Xamarin.Forms.DependencyService.Get<IUtils>().CopyProperties(dst, src);
        }
    }
}
