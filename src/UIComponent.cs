/*
 * Renders a component as HTML by finding a partial view for it and running that view with the
 * component itself as the model. The view name falls back to the runtime class name, and when no
 * view engine finds a match an empty div is written instead.
 */
using System.IO;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.CodeDom.Compiler;

namespace Tallanix.Web.Mvc.ViewComponents
{
    public abstract class UIComponent : IUIComponent
    {
        public virtual string ViewName { get; set; }
        
        public virtual IHtmlString ToString(HtmlHelper html)
        {
            var viewName = GetViewName();
            var viewResult = ViewEngines.Engines.FindPartialView(new ControllerContext(html.ViewContext.RequestContext, html.ViewContext.Controller), viewName);
            
            var sb = new StringBuilder();
            using (var writer = new HtmlTextWriter(new IndentedTextWriter(new StringWriter(sb))))
            {
                // This replaces the model on the helper's own view data, so the calling view's
                // ViewData now holds this component.
                html.ViewContext.ViewData.Model = this;

                if (viewResult.View != null)
                {
                    viewResult.View.Render(html.ViewContext, writer);
                }
                else
                {
                    RenderDefaultView(writer);
                }
            }

            return new HtmlString(sb.ToString());
        }

        private string GetViewName()
        {
            // Example: a subclass named GridPanel with an empty or whitespace ViewName resolves to
            // the view "GridPanel".
            return string.IsNullOrWhiteSpace(ViewName) ? GetType().Name : ViewName;
        }

        protected void RenderDefaultView(HtmlTextWriter writer)
        {
            var tag = new TagBuilder("div");
            writer.WriteLine(tag.ToString());
        }
    }
}
