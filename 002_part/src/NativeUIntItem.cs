/// <summary>
/// Holds a native-sized unsigned integer with a tag and converts values from other ValueNode kinds
/// into it. Clone copies value and tag, and the node reports its kind as UIntPtr.
/// </summary>
internal sealed class NativeUIntItem : ValueNode {
    private nuint value = 0;

    public nuint GetValue() {
        return this.value;
    }

    public void SetValue(nuint newValue) {
        this.value = newValue;
    }

    public override ValueNode Clone() {
        NativeUIntItem copy = new NativeUIntItem();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }

    public override object GetObjectValue() {
        return this.GetValue();
    }

    /// <summary>
    /// Unboxing needs a boxed nuint exactly; a boxed uint, ulong or int throws
    /// InvalidCastException.
    /// </summary>
    public override void Assign(object source) {
        this.SetValue((nuint)source);
    }

    public override DataKind Kind() {
        return DataKind.UIntPtr;
    }

    /// <summary>
    /// The tag is copied first, as in LongItem. Fewer kinds are accepted than there: Byte, Double,
    /// UInt16 and IntPtr have no case and throw ArgumentOutOfRangeException after the tag is
    /// already set.
    /// </summary>
    public override ValueNode Assign(ValueNode source) {
        this.SetTag(source.GetTag());
        DataKind sourceKind = source.Kind();
        switch (sourceKind) {
        case DataKind.UIntPtr:
            this.SetValue(((NativeUIntItem)source).GetValue());
            break;
        case DataKind.Float:
            this.SetValue((System.UIntPtr)(uint)((ByteValue)source).GetValue());
            break;
        case DataKind.Decimal:
            this.SetValue((System.UIntPtr)(ulong)((IntValue)source).GetValue());
            break;
        case DataKind.UInt32:
            this.SetValue((System.UIntPtr)(uint)((UShortValue)source).GetValue());
            break;
        case DataKind.UInt64:
            this.SetValue((System.UIntPtr)((UIntValue)source).GetValue());
            break;
        case DataKind.Int64:
            // A negative long is reinterpreted as unsigned first, so -1 becomes ulong.MaxValue
            // before the native conversion.
            this.SetValue((System.UIntPtr)(ulong)((LongItem)source).GetValue());
            break;
        case DataKind.Int32:
            this.SetValue((System.UIntPtr)((ULongValue)source).GetValue());
            break;
        case DataKind.Enum:
            this.SetValue((nuint)((ObjectValue)source).GetValue());
            break;
        case DataKind.Int16:
            this.SetValue((System.UIntPtr)(ulong)((FloatValue)source).GetValue());
            break;
        case DataKind.SByte:
            this.SetValue((System.UIntPtr)(ulong)((DoubleValue)source).GetValue());
            break;
        case DataKind.Boolean:
            this.SetValue(new System.UIntPtr(System.Convert.ToUInt64(((EnumValue)source).GetValue())));
            break;
        default:
            throw new System.ArgumentOutOfRangeException();
        }

        return this;
    }
}
