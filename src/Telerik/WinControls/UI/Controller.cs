/*
 * Base for chart controllers. It holds a ProcessNext flag that starts true and can be changed
 * without notification, raises PropertyChanged for subclasses, and requires each subclass to carry
 * out an action from a key and a context. One EmptyResult is shared through a static field.
 */
namespace Telerik.WinControls.UI
{
    using System.Windows.Forms;
    using System.ComponentModel;

    public abstract class Controller : INotifyPropertyChanged
    {
        public Controller()
        {
        }

        private bool processNext = true;
        public bool ProcessNext
        {
            get
            {
                return this.processNext;
            }
            set
            {
                this.processNext = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected abstract ActionResult ExecuteCore(object key, object context);

        /// <summary>
        /// A single shared instance that every controller reads through this field, not one per
        /// controller.
        /// </summary>
        public static EmptyResult Empty = new EmptyResult();
    }
}
