/*
 * Describes a data binding as plain data. PropertyPath wraps a path string, and Binding holds that
 * path, a source object and a mode that starts as OneWay. Nothing here resolves the path or moves
 * values. The string constructor builds the PropertyPath, while the parameterless one leaves Path
 * null.
 */
namespace Telerik.WinControls.UI.Diagrams
{
    using Telerik.WinControls.Design;

    internal class PropertyPath
    {
        private string path;
        public string Path
        {
            get
            {
                return path;
            }
        }
        public PropertyPath(string path)
        {
            this.path = path;
        }
    }

    internal class Binding
    {
        private PropertyPath path;

        public object Source { get; set; }

        private PropertyBindingOptions mode = PropertyBindingOptions.OneWay;

        public Binding()
        {

        }

        public Binding(string path)
        {
            this.path = new PropertyPath(path);
        }

        public PropertyPath Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }
        public PropertyBindingOptions Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }
    }

}
