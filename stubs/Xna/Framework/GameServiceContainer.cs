// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.GameServiceContainer): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md).
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The game's services, one provider per service type.
    /// </summary>
    public class GameServiceContainer : IServiceProvider
    {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        /// <summary>Registers the provider of a service type.</summary>
        public void AddService(Type type, object provider)
        {
            services.Add(type, provider);
        }

        /// <summary>The provider of a service type, or null.</summary>
        public object GetService(Type type)
        {
            object provider;
            services.TryGetValue(type, out provider);
            return provider;
        }
    }
}
