/*
 * Holds a to-do entry's text and a done flag stored through UpdateValue; Header is a plain
 * auto-property.
 */
namespace TORRIVEX.Examples.ListViewControl.ReorderExample
{
    public class TodoItem : ViewModelBase
    {
        private bool isDone;

        public string Header { get; set; }

        public bool IsDone
        {
            get { return this.isDone; }
            set { this.UpdateValue(ref this.isDone, value); }
        }
    }
}
