using System;

namespace Common
{
    /// <summary>
    /// Thrown by Resolver for an unregistered, repeated or failed registration.
    /// </summary>
    public class ResolverException : Exception
    {
        public ResolverException(string message) : base(message)
        {
        }
    }
}
