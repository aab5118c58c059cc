/*
 * Builds a component through chained calls. The builder creates one TComponent up front, and each
 * SetProperty applies an action to it and returns the builder as its derived type. The helper
 * methods create a nested builder with new and run a setup action on it, which is how child
 * components are composed.
 */
using System;

namespace Tallanix.FluentComponents
{
    /// <summary>
    /// Creates its component once; SetProperty returns this builder as TBuilder so calls chain.
    /// </summary>
    public class ComponentBuilder<TComponent, TBuilder> : IComponentBuilder<TComponent>
        where TComponent : new()
        where TBuilder : ComponentBuilder<TComponent, TBuilder>
    {
        /// <summary>
        /// Created together with the builder, so Component returns this same instance however many
        /// setters run.
        /// </summary>
        private readonly TComponent component = new TComponent();

        public TComponent Component
        {
            get
            {
                return component;
            }
        }

        protected TBuilder SetProperty(Action<TComponent> setter)
        {
            setter(component);
            // The cast succeeds only when TBuilder is the class deriving from this one, as
            // PanelBuilder and BoxBuilder are.
            return (TBuilder)this;
        }

        protected T CreateBuilder<T>()
            where T : IComponentBuilder, new()
        {
            return new T();
        }

        protected T ExecuteBuilder<T>(T builder, Action<T> setup)
            where T : IComponentBuilder, new()
        {
            setup(builder);
            return builder;
        }

        protected T CreateAndExecuteBuilder<T>(Action<T> setup)
            where T : IComponentBuilder, new()
        {
            return ExecuteBuilder(CreateBuilder<T>(), setup);
        }
    }
}
