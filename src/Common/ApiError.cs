/*
 * Holds one settable Message string, a shape Json.NET can deserialize into.
 */
using Newtonsoft.Json;

namespace Common
{
    public class ApiError
    {
        public string Message { get; set; }
    }
};
