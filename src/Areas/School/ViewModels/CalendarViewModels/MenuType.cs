using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels
{
    /// <summary>
    /// View is 0 and Edit is 1; adding members changes the next values.
    /// </summary>
    [Flags]
    public enum MenuType
    {
        View,
        Edit
    }
}
