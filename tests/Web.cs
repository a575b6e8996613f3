using System;
using System.IO;
using System.Linq;
using Path = System.IO.Path;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using Xunit;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// Runs controllers as the program does for one request: an HttpContext with the signed-in
    /// user (Membership.GetUser() reads it), the routes, and a ControllerContext.
    /// </summary>
    public static class Web
    {
        static Web()
        {
            // The test database is made before any provider connects to it.
            Assert.NotNull(Database.ConnectionString);
            // An application path, as a web host gives, lets System.Web read the configuration
            // (and FormsAuthentication work) while HttpContext.Current is set.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            // FileManager maps ~/Files once, in the first request that uses it: this one, rooted
            // in the test output.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "Temp"));
            HttpContext.Current = new HttpContext(new RootedRequest());
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Helpers.UploadFiles.FileManager).TypeHandle);
            HttpContext.Current = null;
            // As Application_Start, but RegisterAllAreas finds no areas outside a web host.
            foreach (var type in typeof(MvcApplication).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(AreaRegistration))))
            {
                var area = (AreaRegistration)Activator.CreateInstance(type);
                var context = new AreaRegistrationContext(area.AreaName, RouteTable.Routes);
                context.Namespaces.Add(type.Namespace + ".*");
                area.RegisterArea(context);
            }
            MvcApplication.RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// Creates a user with a password "secret1" in the given role (none when null).
        /// </summary>
        public static MembershipUser CreateUser(string role = null, string name = null)
        {
            name = name ?? "user" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var user = Membership.CreateUser(name, "secret1", name + "@example.com");
            if (role != null) Roles.AddUserToRole(name, role);
            return user;
        }

        /// <summary>
        /// Creates a user in Teachers with a teacher record of no class, and gives the user's name.
        /// </summary>
        public static string CreateTeacher()
        {
            var user = CreateUser("Teachers");
            using (var repository = Database.NewRepository())
            {
                repository.Create(new DataModels.Teachers { TeacherID = Guid.NewGuid(), UserID = (Guid)user.ProviderUserKey, CreateDate = DateTime.Now, CreatedBy = (Guid)user.ProviderUserKey });
                repository.SaveChanges();
            }
            return user.UserName;
        }

        /// <summary>
        /// Prepares the controller for a request by userName (anonymous when null), with the form
        /// values given as name, value pairs.
        /// </summary>
        public static T As<T>(this T controller, string userName, params string[] form) where T : Controller
        {
            HttpContext.Current = null;
            var request = new HttpRequest("", "http://127.0.0.1/", "");
            var context = new HttpContext(request, new HttpResponse(new StringWriter()));
            var identity = new GenericIdentity(userName ?? "", userName == null ? "" : "Forms");
            context.User = userName == null ? new GenericPrincipal(identity, new string[0]) : new GenericPrincipal(identity, Roles.GetRolesForUser(userName));
            HttpContext.Current = context;
            var wrapper = new HttpContextWrapper(context);
            controller.ControllerContext = new ControllerContext(new RequestContext(wrapper, new RouteData()), controller);
            controller.Url = new UrlHelper(controller.ControllerContext.RequestContext, RouteTable.Routes);
            var values = new System.Collections.Specialized.NameValueCollection();
            for (int i = 0; i + 1 < form.Length; i += 2) values.Add(form[i], form[i + 1]);
            controller.ValueProvider = new NameValueCollectionValueProvider(values, System.Globalization.CultureInfo.InvariantCulture);
            return controller;
        }

        /// <summary>
        /// The membership key of the user with this name.
        /// </summary>
        public static Guid UserId(string name)
        {
            return (Guid)Membership.GetUser(name).ProviderUserKey;
        }

        /// <summary>
        /// Binds and validates the controller's form values as MVC does for an action's parameter.
        /// </summary>
        public static T Bind<T>(Controller controller)
        {
            var context = new ModelBindingContext
            {
                ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(T)),
                ValueProvider = controller.ValueProvider,
                ModelState = controller.ModelState,
                FallbackToEmptyPrefix = true
            };
            return (T)new DefaultModelBinder().BindModel(controller.ControllerContext, context);
        }

        /// <summary>
        /// The request made an ajax one (X-Requested-With, as jQuery sends it), for the same user.
        /// </summary>
        public static T Ajax<T>(T controller) where T : Controller
        {
            return WithQuery(controller, "X-Requested-With=XMLHttpRequest");
        }

        /// <summary>
        /// Gives the controller a request with this query string, for the same user.
        /// </summary>
        public static T WithQuery<T>(T controller, string query) where T : Controller
        {
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/", query), new HttpResponse(new StringWriter())) { User = HttpContext.Current.User };
            HttpContext.Current = context;
            controller.ControllerContext = new ControllerContext(new RequestContext(new HttpContextWrapper(context), new RouteData()), controller);
            return controller;
        }

        private class RootedRequest : System.Web.Hosting.SimpleWorkerRequest
        {
            public RootedRequest() : base("/", AppDomain.CurrentDomain.BaseDirectory, "", "", new StringWriter()) { }

            public override string MapPath(string path)
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('/'));
            }
        }
    }
}
