using System;

namespace CV.Core.Events
{
    /// <summary>
    /// Datos del evento OnPropertyChange: que propiedad cambio, su valor anterior y el nuevo
    /// </summary>
    public class PropertyChangeEventArgs : EventArgs
    {
        public PropertyChangeEventArgs(string propertyName, object oldValue, object newValue)
        {
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string PropertyName { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }
}
