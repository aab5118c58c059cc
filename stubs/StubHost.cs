// Stand-in for the ASP.NET MVC host, not rebuilt here: a view engine serving the partial views
// registered with it by name, each writing through a delegate, and an HtmlHelper for one request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Tallanix.Web.Mvc.ViewComponents.Stubs
{
    public class StubViewEngine : IViewEngine
    {
        private readonly Dictionary<string, IView> views = new Dictionary<string, IView>();

        public StubViewEngine Add(string name, Action<ViewContext, TextWriter> render)
        {
            views[name] = new StubView { Render = render };
            return this;
        }

        // Registers this engine alone, as the application's start would, and begins a request.
        public HtmlHelper Start()
        {
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(this);
            var http = new HttpContextWrapper(new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null)));
            var controllerContext = new ControllerContext(http, new RouteData(), new StubController());
            var viewContext = new ViewContext(controllerContext, new StubView(), new ViewDataDictionary(), new TempDataDictionary(), TextWriter.Null);
            return new HtmlHelper(viewContext, new ViewPage());
        }

        public ViewEngineResult FindPartialView(ControllerContext controllerContext, string partialViewName, bool useCache)
        {
            IView view;
            return views.TryGetValue(partialViewName, out view) ? new ViewEngineResult(view, this) : new ViewEngineResult(new[] { partialViewName });
        }

        public ViewEngineResult FindView(ControllerContext controllerContext, string viewName, string masterName, bool useCache)
        {
            return FindPartialView(controllerContext, viewName, useCache);
        }

        public void ReleaseView(ControllerContext controllerContext, IView view)
        {
        }

        private class StubView : IView
        {
            public Action<ViewContext, TextWriter> Render;

            void IView.Render(ViewContext viewContext, TextWriter writer)
            {
                Render(viewContext, writer);
            }
        }

        private class StubController : Controller
        {
        }
    }
}
