using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Controllers
{
    /// <summary>
    /// The landing page that the Default route and the account actions lead to.
    /// </summary>
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
