/*
 * Creates a T builder, runs setup on it and returns it, as ComponentBuilder's
 * CreateAndExecuteBuilder does.
 */
using System;

namespace Tallanix.FluentComponents
{
    public class ComponentFactory
    {
        public T CreateAndExecuteBuilder<T>(Action<T> setup)
            where T : IComponentBuilder, new()
        {
            var builder = new T();
            setup(builder);
            return builder;
        }
    }
}
