// Stand-in for the Unity.Mvc3 package (not served): MVC 3's IDependencyResolver over a Unity
// container. Classes (controllers, views) are built by the container, so their constructor
// arguments come from its registrations; an interface or abstract type that is not registered
// answers null, so MVC uses its own default for it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Unity.Mvc3
{
    public class UnityDependencyResolver : IDependencyResolver
    {
        private readonly IUnityContainer _container;

        public UnityDependencyResolver(IUnityContainer container)
        {
            if (container == null)
                throw new ArgumentNullException("container");
            _container = container;
        }

        public object GetService(Type serviceType)
        {
            if ((serviceType.IsInterface || serviceType.IsAbstract) && !_container.IsRegistered(serviceType))
                return null;
            return _container.Resolve(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return _container.ResolveAll(serviceType).ToList();
        }
    }
}
