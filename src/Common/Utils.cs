using System.Linq;
using System.Net;
using System.Reflection;

[assembly: Xamarin.Forms.Dependency(typeof(Common.Utils))]

namespace Common
{
    public class Utils : IUtils
    {
        /// <summary>
        /// The first string that is not blank, or null.
        /// </summary>
        public string Coalesce(params string[] strings)
        {
            return strings.FirstOrDefault(i => !string.IsNullOrWhiteSpace(i));
        }

        /// <summary>
        /// Copies each public property readable on src onto the public, writable property of the
        /// same name on dst. A null src copies nothing.
        /// </summary>
        public void CopyProperties(object dst, object src)
        {
            if (src == null)
                return;

            foreach (var source in src.GetType().GetRuntimeProperties())
            {
                var target = dst.GetType().GetRuntimeProperty(source.Name);
                if (source.GetMethod == null || !source.GetMethod.IsPublic || source.GetMethod.IsStatic
                    || target == null || target.SetMethod == null || !target.SetMethod.IsPublic
                    || !target.PropertyType.GetTypeInfo().IsAssignableFrom(source.PropertyType.GetTypeInfo()))
                    continue;

                target.SetValue(dst, source.GetValue(src));
            }
        }

        public string DecodeUrl(string data)
        {
            return WebUtility.UrlDecode(data);
        }
    }
}
