/*
 * Binds a jQuery DataTables request that is posted as a JSON body, and defines the shapes used for
 * the request and the reply. DataTableModelBinder checks the content type and rewinds and reads
 * the raw body. It then deserializes the body into HelperDataTableClass, which holds a list of
 * name/value pairs and a list of guids. Finally it copies the pairs it recognizes into typed
 * fields of a jQueryDataTableParamModel, which it wraps in DataTableParams together with the
 * guids. DataTableJsonModel is the reply shape, where sEcho is sent back so the client can match
 * replies to its requests.
 */
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Repositories;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Security;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfGenerator.PdfViewController
    {
    }

    /// <summary>
    /// Result of DataTableModelBinder: the typed paging, sorting and search settings, plus the guid
    /// list copied unchanged from the body.
    /// </summary>
    public class DataTableParams
    {
        public jQueryDataTableParamModel Param { get; set; }
        public List<Guid> printGuids { get; set; }
    }

    public class HelperNormalDataTableClass
    {
        /// <summary>
        /// Raw pairs as the client sends them; values are strings even for numeric settings and are
        /// converted in BindModel.
        /// </summary>
        public List<DataTableBindingDict> Param { get; set; }
    }

    public class HelperDataTableClass : HelperNormalDataTableClass
    {
        public List<Guid> printGuids { get; set; }
    }

    //
    // AJAX 
    //

    public class DataTableBindingDict
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Only the first sort column is kept, because iSortCol_ and sSortDir_ are filled just from the
    /// "iSortCol_0" and "sSortDir_0" pairs.
    /// </summary>
    public class jQueryDataTableParamModel
    {
        public string sEcho { get; set; }
        public string sSearch { get; set; }
        public int iDisplayLength { get; set; }
        public int iDisplayStart { get; set; }
        public int iColumns { get; set; }
        public int iSortingCols { get; set; }
        public string sColumns { get; set; }
        public int iSortCol_ { get; set; }
        public string sSortDir_ { get; set; }
    }

    public class DataTableJsonModel
    {
        public string sEcho { get; set; }
        public int iTotalRecords { get; set; }
        public int iTotalDisplayRecords { get; set; }
        public string aaData { get; set; }
    }

    public class DataTableModelBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            // A request that is not JSON makes the binder return null, so the bound action
            // parameter arrives as null.
            var isJsonRequest =
            controllerContext.HttpContext.Request.ContentType
                              .StartsWith("application/json",
                                          StringComparison.OrdinalIgnoreCase);

            if (!isJsonRequest)
            {
                return null;
            }

            string json;
            using (Stream stream = controllerContext.HttpContext.Request.InputStream)
            {
                // The body may already have been read by earlier binding, so it is rewound first;
                // otherwise ReadToEnd could return an empty string.
                stream.Seek(0, SeekOrigin.Begin);
                using (StreamReader reader = new StreamReader(stream))
                {
                    json = reader.ReadToEnd();
                }
            }

            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            // Properties are matched by name, e.g.
            // {"Param":[{"Name":"iDisplayStart","Value":"20"}],"printGuids":[...]} yields one pair
            // and the guid list.
            var jsonResult = serializer.Deserialize<HelperDataTableClass>(json);

            var res = new DataTableParams();
            res.Param = new jQueryDataTableParamModel();
            res.printGuids = jsonResult.printGuids;

            // Names outside the switch are ignored, and if a name repeats, the last pair wins.
            // Numeric fields go through int.Parse, so a value such as "abc" throws a
            // FormatException, and a pair like {"Name":"iDisplayLength","Value":"10"} sets
            // iDisplayLength to 10.
            foreach (var Item in jsonResult.Param)
            {
                switch (Item.Name)
                {
                    case "sEcho":
                        res.Param.sEcho = Item.Value;
                        break;
                    case "sSearch":
                        res.Param.sSearch = Item.Value;
                        break;
                    case "iDisplayLength":
                        res.Param.iDisplayLength = int.Parse(Item.Value);
                        break;
                    case "iDisplayStart":
                        res.Param.iDisplayStart = int.Parse(Item.Value);
                        break;
                    case "iColumns":
                        res.Param.iColumns = int.Parse(Item.Value);
                        break;
                    case "iSortingCols":
                        res.Param.iSortingCols = int.Parse(Item.Value);
                        break;
                    case "sColumns":
                        res.Param.sColumns = Item.Value;
                        break;
                    case "sSortDir_0":
                        res.Param.sSortDir_ = Item.Value;
                        break;
                    case "iSortCol_0":
                        res.Param.iSortCol_ = int.Parse(Item.Value);
                        break;
                }
            }

            return res;
        }
    }
}
