using System.Linq;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public class AttachmentsController : Controller
    {
        private readonly IRepository _repository;

        public AttachmentsController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Teachers")]
        public ActionResult Index()
        {
            // Only files linked to at least one exercise that is not soft-deleted are listed.
            // Files with no such exercise are left out.
            return View(_repository.GetAll<UploadFile>(x => x.Exercises.Any(e => e.DelFlg == false)).OrderBy(x => x.Name).ToList());
        }
    }
}
