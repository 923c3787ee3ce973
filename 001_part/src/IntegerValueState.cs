/// <summary>
/// Holds one int on top of the base state from ValueBase2 and reports its kind as
/// StateKind.WebBrowserPlacementChanged. CopyFrom copies the source's base state first and then
/// copies the value only if the source has the same kind; otherwise it throws
/// ArgumentOutOfRangeException after the base state has already been overwritten. Clone creates a
/// new instance with the same value and base state.
/// </summary>
internal sealed class IntegerValueState : ValueBase2
{
    private int value = default(int);
    public int GetValue()
    {
        return value;
    }
    public void SetValue(int newValue)
    {
        value = newValue;
    }
    public override StateKind GetKind()
    {
        return StateKind.WebBrowserPlacementChanged;
    }
    public override IValueNode CopyFrom(IValueNode source)
    {
        SetBaseState(source.GetBaseState());
        {
            StateKind kind = source.GetKind();
            if (kind == StateKind.WebBrowserPlacementChanged)
            {
                SetValue(((IntegerValueState) source).GetValue());
            }
            else
            {
                throw new System.ArgumentOutOfRangeException();
            }
        }
        return this;
    }
    public override IValueNode Clone()
    {
        IntegerValueState copy = new IntegerValueState();
        copy.SetValue(value);
        copy.SetBaseState(GetBaseState());
        return copy;
    }
}
