/*
 * Contract for components that render themselves as HTML through a named view.
 */
using System.Web;
using System.Web.Mvc;

namespace Tallanix.Web.Mvc.ViewComponents
{
    public interface IUIComponent
    {
        string ViewName { get; set; }

        IHtmlString ToString(HtmlHelper html);
    }
}
