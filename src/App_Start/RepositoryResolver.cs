using System;
using System.Collections.Generic;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;

namespace ZendaLio.Web.Hopscotch.App_Start
{
    /// <summary>
    /// Hands each controller that asks for an IRepository a HopscotchRepository over a new
    /// Hopscotch_Entities; everything else is left to MVC's defaults.
    /// </summary>
    public class RepositoryResolver : IDependencyResolver
    {
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IRepository))
            {
                return new HopscotchRepository(new Hopscotch_Entities());
            }
            var constructor = serviceType.GetConstructor(new[] { typeof(IRepository) });
            return constructor == null ? null : constructor.Invoke(new[] { GetService(typeof(IRepository)) });
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return new object[0];
        }
    }
}
