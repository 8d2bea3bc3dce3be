using System;

/// <summary>
/// A bool whose OnChange event gets the new value each time the value changes.
/// </summary>
public class ObservableBool
{
    private bool value;
    public event Action<bool> OnChange;

    public bool Value
    {
        get { return value; }
        set
        {
            if (this.value != value)
            {
                this.value = value;
                if (OnChange != null)
                    OnChange(value);
            }
        }
    }
}
