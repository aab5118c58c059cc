using System;
using System.Web.Mvc;
using Tallanix.FluentComponents;

namespace Tallanix.Web.Mvc.ViewComponents
{
    public class UIComponentFactory : ComponentFactory
    {
        public HtmlHelper Html { get; private set; }

        public UIComponentFactory(HtmlHelper html)
        {
            Html = html;
        }

        public System.Web.IHtmlString RenderComponent<T>(Action<T> setup, string viewName = null)
            where T : IUIComponentBuilder, new()
        {
            var builder = CreateAndExecuteBuilder(setup);

            // Null keeps whatever name the setup action chose; otherwise this runs after setup, so
            // its name wins.
            if (viewName != null)
            {
                builder.ViewName(viewName);
            }

            // Rendering happens here, using the HtmlHelper supplied when the factory was
            // constructed.
            return builder.Component.ToString(Html);
        }
    }
}
