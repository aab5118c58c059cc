/*
 * Tests rendering against a stub engine with "Box" and "Other" partials. Render builds a Box
 * through BoxBuilder and renders it, optionally under an explicit view name. The other tests check
 * the fallback for a missing view, covariant builder interfaces and nested composition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tallanix.Web.Mvc.ViewComponents.Stubs;
using Xunit;

namespace Tallanix.Web.Mvc.ViewComponents.Tests
{
    public class Box : UIComponent
    {
        public string Text { get; set; }

        public List<Box> Children { get; } = new List<Box>();
    }

    public class BoxBuilder : UIComponentBuilder<Box, BoxBuilder>
    {
        public BoxBuilder Text(string value)
        {
            return SetProperty(x => x.Text = value);
        }

        public BoxBuilder Add(Action<BoxBuilder> setup)
        {
            // Each child is built on a fresh BoxBuilder and only its finished component is added,
            // so no child shares a builder with its parent.
            return SetProperty(x => x.Children.Add(CreateAndExecuteBuilder(setup).Component));
        }
    }

    public class UIComponentTests
    {
        private static string Render(Action<BoxBuilder> setup, string viewName = null)
        {
            var html = new StubViewEngine()
                .Add("Box", (context, writer) => writer.Write("box:" + ((Box)context.ViewData.Model).Text))
                .Add("Other", (context, writer) => writer.Write("other"))
                .Start();
            // Start clears the global engine list and registers this engine, so each render sees
            // only these two views.
            return new UIComponentFactory(html).RenderComponent(setup, viewName).ToString();
        }

        [Fact]
        public void RendersThePartialViewOfTheComponentOrOfTheGivenName()
        {
            Assert.Equal("box:Hi", Render(b => b.Text("Hi")));
            // The name passed to RenderComponent wins over the one set on the builder.
            Assert.Equal("other", Render(b => b.ViewName("Box"), "Other"));
            // With a blank name the Box view renders, not the builder's Other; Text is unset, so
            // nothing follows the colon.
            Assert.Equal("box:", Render(b => b.ViewName("Other"), " "));
        }

        [Fact]
        public void RendersAnEmptyDivWithoutAPartialView()
        {
            // TrimEnd drops any trailing whitespace after the div.
            Assert.Equal("<div></div>", Render(b => b.Text("Hi"), "Missing").TrimEnd());
        }

        [Fact]
        public void NonGenericBuilderSetsTheViewNameOfADerivedComponent()
        {
            // Covariance lets a BoxBuilder be held as a builder of the base component type.
            IUIComponentBuilder<UIComponent> builder = new BoxBuilder();
            IUIComponentBuilder plain = builder;
            // ViewName on the non-generic interface returns the same builder, so calls still
            // chain.
            Assert.Same(plain, plain.ViewName("Other"));
            Assert.Equal("Other", builder.Component.ViewName);
        }

        [Fact]
        public void AddComposesEachChildOnANewBuilder()
        {
            var box = new BoxBuilder().Add(c => c.Text("a")).Add(c => c.Text("b")).Component;
            Assert.Equal(new[] { "a", "b" }, box.Children.Select(c => c.Text));
        }
    }
}
