/*
 * A platform contract for copying properties between objects and for decoding URL data.
 */
namespace Common
{
    public partial interface IUtils
    {
        void CopyProperties(object dst, object src);

        string DecodeUrl(string data);
    }
}
