using System.Web.Mvc;
using Newtonsoft.Json;
using System.Web;

using System.Data.Entity.Core.Objects.DataClasses;

using ZendaLio.Web.Hopscotch.Controllers;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.DataModels;

using ZendaLio.Web.Hopscotch.Repositories;

using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    /// <summary>
    /// Implicit values are Month 0, Week 1 and Day 2; reordering members changes them.
    /// </summary>
    public enum CalendarType
    {
        Month,
        Week,
        Day
    }
}
