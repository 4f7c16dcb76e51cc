/*
 * A static type registry. Register<T> stores a factory under typeof(T) with a lifetime, and
 * Resolve<T> looks that entry up. For Singleton, the first Resolve builds the instance and keeps
 * it for later calls. For any other lifetime, the factory runs on every Resolve. A type must be
 * registered before it is resolved; an unregistered type and a second registration of the same
 * type both throw ResolverException.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public static class Resolver
    {
        private class ResolvableType
        {
            public Func<Object> Constructor { get; set; }
            public Object Instance { get; set; }
            public InstanceType InstanceType { get; set; }
        }

        static Dictionary<Type, ResolvableType> items;

        static Resolver ()
        {
            items = new Dictionary<Type, ResolvableType>();
        }

        public static T Resolve<T> ()
        {
            T instance;
            Type type = typeof(T);

            if (!items.ContainsKey(type))
            {
                throw new ResolverException (String.Format ("Unregistered Type: The type {0} has not been registered.", type.Name));
            }

            var resolvable = items [type];

            // An entry is keyed by the exact T it was registered with. Registering a class does
            // not make its base types or interfaces resolvable.
            if (resolvable.InstanceType == InstanceType.Singleton)
            {
                if ((T)resolvable.Instance == null)
                {
                    resolvable.Instance = (T)resolvable.Constructor ();
                }

                instance = (T)resolvable.Instance;
            } else
            {
                instance = (T)resolvable.Constructor ();
            }

            // If the factory returns null, this throws. For a singleton the cached Instance stays
            // null, so the next Resolve runs the factory again.
            if (instance == null)
            {
                throw new ResolverException (String.Format ("Resolve Failed: Falied to resolve a valid instance for the type {0}.", type.Name));
            }

            return instance;
        }

        /// <summary>
        /// Without an explicit lifetime, a type is transient, so each Resolve makes a new object.
        /// </summary>
        public static void Register<T> (Func<T> constructor, InstanceType instanceType = InstanceType.Transient)
        {
            Type type = typeof (T);

            if (items.ContainsKey(type))
            {
                throw new ResolverException (String.Format ("Duplicate Registration: The type {0} is already registered.", type.Name));
            }

            items.Add(type,
                new ResolvableType {
                    Constructor = () => { return constructor (); },
                    InstanceType = instanceType
                }
            );
        }
    }
}
