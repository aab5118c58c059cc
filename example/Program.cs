/*
 * Prints a panel's title as HTML. A stub view engine registers a "Panel" partial that writes the
 * model's Title inside an h1. The factory builds a Panel through PanelBuilder and renders it,
 * under the view name given as the second argument if there is one.
 */
using System;
using Tallanix.Web.Mvc.ViewComponents;
using Tallanix.Web.Mvc.ViewComponents.Stubs;

public class Panel : UIComponent
{
    public string Title { get; set; }
}

public class PanelBuilder : UIComponentBuilder<Panel, PanelBuilder>
{
    public PanelBuilder Title(string value)
    {
        return SetProperty(x => x.Title = value);
    }
}

public static class Program
{
    // Usage: Example.exe TITLE [VIEWNAME]
    public static void Main(string[] args)
    {
        var html = new StubViewEngine()
            .Add("Panel", (context, writer) => writer.Write("<h1>" + ((Panel)context.ViewData.Model).Title + "</h1>"))
            .Start();
        // Without a second argument the name stays null.
        var viewName = args.Length > 1 ? args[1] : null;
        Console.WriteLine(new UIComponentFactory(html).RenderComponent<PanelBuilder>(p => p.Title(args[0]), viewName).ToString().TrimEnd());
    }
}
