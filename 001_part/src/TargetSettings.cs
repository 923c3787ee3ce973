/// <summary>
/// Keeps a target, a label and an enabled flag behind explicit get and set methods on top of
/// CounterBase, and always reports its kind as ItemKind.Target.
/// </summary>
internal sealed class TargetSettings : CounterBase
{
    private TargetInfo _target;
    private string _label;
    private bool _isEnabled;

    public TargetInfo GetTarget() { return _target; }
    public void SetTarget(TargetInfo target) { _target = target; }

    public string GetLabel() { return _label; }
    public void SetLabel(string label) { _label = label; }
    public bool GetIsEnabled() { return _isEnabled; }
    public void SetIsEnabled(bool isEnabled) { _isEnabled = isEnabled; }

    public override ItemKind Kind
    {
        get { return ItemKind.Target; }
    }
}
