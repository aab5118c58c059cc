/*
 * Builder contracts that expose the component being built and a chainable view-name setter; the
 * generic form narrows Component to the concrete component type.
 */
using Tallanix.FluentComponents;

namespace Tallanix.Web.Mvc.ViewComponents
{
    public interface IUIComponentBuilder : IComponentBuilder
    {
        IUIComponent Component { get; }
        IUIComponentBuilder ViewName(string value);
    }

    public interface IUIComponentBuilder<out TComponent> : IUIComponentBuilder, IComponentBuilder<TComponent>
        where TComponent : IUIComponent
    {
        TComponent Component { get; }
    }
}
