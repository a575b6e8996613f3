/*
 * Model binder that reads the whole JSON request body and deserializes it into a
 * ShareGamesViewModel. It follows the same steps as the lesson plan binder: check the content
 * type, rewind, read, then deserialize.
 */
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.LessonPlanViewModels;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.IO;
using System;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels;
namespace ZendaLio.Web.Hopscotch.Helpers.Binders
{
    public class ShareGameBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var request = controllerContext.HttpContext.Request;
            var contentType = request.ContentType;

            // Returning null rather than falling back to default binding means non-JSON posts bind
            // nothing.
            if (!contentType.StartsWith("application/json", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            string jsonStringData;
            using (var stream = controllerContext.HttpContext.Request.InputStream)
            {
                // Without this rewind, a body already consumed upstream would read as empty and
                // bind null.
                stream.Seek(0, SeekOrigin.Begin);
                using (var reader = new StreamReader(stream))
                {
                    jsonStringData = reader.ReadToEnd();
                }
            }

            // A JSON request with no body ends here without calling the serializer.
            if (string.IsNullOrEmpty(jsonStringData))
            {
                return null;
            }

            var serializer = new JavaScriptSerializer();
            return serializer.Deserialize(jsonStringData, typeof(ShareGamesViewModel));
        }
    }
}
