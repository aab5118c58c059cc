/*
 * Generic fluent builder for UI components that adds a view-name setter and connects the
 * non-generic builder interface to the typed members. The explicit interface members forward to
 * the public ones. The new helper methods pass straight through to the base helpers but add a
 * constraint that only allows child builders that are UI component builders.
 */
using Tallanix.FluentComponents;

namespace Tallanix.Web.Mvc.ViewComponents
{
    public class UIComponentBuilder<TComponent, TBuilder> : ComponentBuilder<TComponent, TBuilder>, IUIComponentBuilder<TComponent>
        where TComponent : IUIComponent, new()
        where TBuilder : UIComponentBuilder<TComponent, TBuilder>
    {
        /// <summary>
        /// Forwards to the typed setter so callers holding only the interface still get the builder
        /// back for chaining.
        /// </summary>
        IUIComponentBuilder IUIComponentBuilder.ViewName(string value)
        {
            return ViewName(value);
        }

        IUIComponent IUIComponentBuilder.Component
        {
            get
            {
                return Component;
            }
        }

        /// <summary>
        /// Hides the base property so callers see the concrete component type without casting.
        /// </summary>
        public new TComponent Component
        {
            get
            {
                return base.Component;
            }
        }

        public virtual TBuilder ViewName(string value)
        {
            return SetProperty(x => x.ViewName = value);
        }

        protected new T CreateBuilder<T>()
            where T : IUIComponentBuilder, new()
        {
            return base.CreateBuilder<T>();
        }

        protected new T ExecuteBuilder<T>(T builder, System.Action<T> setup)
            where T : IUIComponentBuilder, new()
        {
            return base.ExecuteBuilder<T>(builder, setup);
        }

        protected new T CreateAndExecuteBuilder<T>(System.Action<T> setup)
            where T : IUIComponentBuilder, new()
        {
            return base.CreateAndExecuteBuilder<T>(setup);
        }
    }
}
