// A plain stand-in for the Silverlight plug-in: elements keep a tree, Run prints it as the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // Only the file name of the URI selects the resource, so the assembly named in it is
            // ignored, unlike Silverlight.
            XamlReader.Build(XElement.Load(component.GetType().Assembly.GetManifestResourceStream(Path.GetFileName(resourceLocator.OriginalString))), component);
        }

        public void Run(TextReader input)
        {
            this.Guard(() => this.Startup?.Invoke(this, new StartupEventArgs()));
            this.Guard(() => this.RootVisual.Load());
            this.RootVisual.Print("");
            for (string name; (name = input.ReadLine()) != null;)
            {
                FrameworkElement element = this.RootVisual.FindName(name);
                if (element == null)
                {
                    Console.WriteLine("No element is named " + name);
                }
                else
                {
                    this.Guard(element.RaiseMouseLeftButtonDown);
                }
            }
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        // An exception raises UnhandledException; then what the dispatcher was handed runs.
        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
            Deployment.Current.Dispatcher.RunQueue();
        }
    }

    public class FrameworkElement
    {
        public string Name { get; set; }

        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();

        public Style Style
        {
            set
            {
                // The setters are applied by reflection when the style is assigned, and the style
                // cannot be read back, unlike Silverlight.
                value.ForEach(setter => this.GetType().GetProperty(setter.Property).SetValue(this, setter.Value));
            }
        }

        public ControlTemplate Template
        {
            // Each assignment adds another copy of the content as a child, where Silverlight
            // replaces the template.
            set { this.Children.Add(value.LoadContent()); }
        }

        public event MouseButtonEventHandler MouseLeftButtonDown;

        public FrameworkElement FindName(string name)
        {
            return this.Descendants().FirstOrDefault(element => element.Name == name);
        }

        internal void RaiseMouseLeftButtonDown()
        {
            this.MouseLeftButtonDown?.Invoke(this, new MouseButtonEventArgs());
        }

        internal IEnumerable<FrameworkElement> Descendants()
        {
            return this.Children.SelectMany(child => child.Descendants().Prepend(child));
        }

        internal virtual void Load()
        {
            this.Children.ForEach(child => child.Load());
        }

        internal void Print(string indent)
        {
            string text = this is TextBlock ? "\"" + ((TextBlock)this).Text + "\"" : null;
            Console.WriteLine(indent + string.Join(" ", new[] { this.GetType().Name, this.Name, text }.Where(part => part != null)));
            this.Children.ForEach(child => child.Print(indent + "  "));
        }
    }

    public class Style : List<Setter>
    {
    }

    public class Setter
    {
        public string Property { get; set; }

        public object Value { get; set; }
    }

    public static class MessageBox
    {
        /// <summary>
        /// Writes the text to the console, where Silverlight shows a modal dialog and returns a
        /// MessageBoxResult.
        /// </summary>
        public static void Show(string messageText)
        {
            Console.WriteLine(messageText);
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Queued actions run only when Guard drains the queue after its step, and nothing is
        /// returned, unlike Silverlight's DispatcherOperation.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.queue.Enqueue(action);
        }

        internal void RunQueue()
        {
            while (this.queue.Count > 0)
            {
                this.queue.Dequeue()();
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
    }

    public class ControlTemplate
    {
        internal XElement Content { get; set; }

        public FrameworkElement LoadContent()
        {
            return (FrameworkElement)XamlReader.Build(this.Content, null);
        }
    }
}

namespace System.Windows.Markup
{
    public static class XamlReader
    {
        public static object Load(string xaml)
        {
            return Build(XElement.Parse(xaml), null);
        }

        internal static object Build(XElement element, object target)
        {
            target = target ?? Activator.CreateInstance(typeof(XamlReader).Assembly.GetTypes().First(type => type.Name == element.Name.LocalName));
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo property = target.GetType().GetProperty(attribute.Name.LocalName);
                // Attributes for properties that are not strings are skipped, where the real
                // parser converts them to the property type.
                if (property != null && property.PropertyType == typeof(string))
                {
                    property.SetValue(target, attribute.Value);
                }
            }
            foreach (XElement child in element.Elements())
            {
                string[] parts = child.Name.LocalName.Split('.');
                if (parts.Length > 1)
                {
                    target.GetType().GetProperty(parts[1])?.SetValue(target, Build(child.Elements().First(), null));
                }
                else if (target is ControlTemplate)
                {
                    ((ControlTemplate)target).Content = child;
                }
                else
                {
                    (target as IList ?? ((FrameworkElement)target).Children).Add(Build(child, null));
                }
            }
            return target;
        }
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        public Binding(string path)
        {
            this.Path = path;
        }

        public string Path { get; }
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : EventArgs
    {
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Prints the script instead of running it in the page.
        /// </summary>
        public void Eval(string code)
        {
            Console.WriteLine(code);
        }
    }
}
