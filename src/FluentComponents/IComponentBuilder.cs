/*
 * Marker interfaces; the covariant one lets a builder be typed by a base component.
 */
namespace Tallanix.FluentComponents
{
    public interface IComponentBuilder
    {
    }

    public interface IComponentBuilder<out TComponent> : IComponentBuilder
    {
    }
}
