/// <summary>
/// Holds one mutable long plus a tag and converts other values into it, either from raw objects or
/// from other ValueNode kinds. Clone copies both value and tag, and GetObjectValue returns the
/// value boxed as long.
/// </summary>
internal sealed class LongItem : ValueNode {
    private long value = 0;

    public long GetValue() {
        return this.value;
    }

    public void SetValue(long newValue) {
        this.value = newValue;
    }

    public override object GetObjectValue() {
        return this.GetValue();
    }

    /// <summary>
    /// Unsigned, float and double inputs are cast rather than passed to Convert.ToInt64. Casts
    /// truncate toward zero, so 2.7 becomes 2 where Convert would give 3. A ulong above
    /// long.MaxValue wraps negative in the default unchecked context instead of throwing
    /// OverflowException.
    /// </summary>
    public override void Assign(object source) {
        if (source is ulong) {
            this.SetValue((long)(ulong)source);
            return;
        }

        if (source is float) {
            this.SetValue((long)(float)source);
            return;
        }

        if (source is double) {
            this.SetValue((long)(double)source);
            return;
        }

        // Other inputs, such as int, string or bool, go through Convert.ToInt64, which throws for
        // values it cannot convert.
        this.SetValue(System.Convert.ToInt64(source));
    }

    public override ValueNode Clone() {
        LongItem copy = new LongItem();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }

    public override DataKind Kind() {
        return DataKind.Int64;
    }

    /// <summary>
    /// The tag is copied before the kind is examined, so a kind without a case still overwrites the
    /// tag before ArgumentOutOfRangeException is thrown. Each case casts source to one specific
    /// node class, and a node whose class differs from that cast fails with InvalidCastException.
    /// </summary>
    public override ValueNode Assign(ValueNode source) {
        this.SetTag(source.GetTag());
        switch (source.Kind()) {
        case DataKind.Byte:
            this.SetValue((long)System.Convert.ToByte(((BoolValue)source).GetValue()));
            break;
        case DataKind.Float:
            this.SetValue((long)((ByteValue)source).GetValue());
            break;
        case DataKind.Double:
            this.SetValue((long)((ShortItem)source).GetValue());
            break;
        case DataKind.Decimal:
            this.SetValue((long)((IntValue)source).GetValue());
            break;
        case DataKind.UInt16:
            this.SetValue((long)((SByteValue)source).GetValue());
            break;
        case DataKind.UInt32:
            this.SetValue((long)((UShortValue)source).GetValue());
            break;
        case DataKind.UInt64:
            this.SetValue((long)((UIntValue)source).GetValue());
            break;
        case DataKind.Int64:
            this.SetValue(((LongItem)source).GetValue());
            break;
        case DataKind.Int32:
            this.SetValue((long)((ULongValue)source).GetValue());
            break;
        case DataKind.Boolean:
            this.SetValue(System.Convert.ToInt64(((EnumValue)source).GetValue()));
            break;
        case DataKind.Enum:
            this.SetValue(System.Convert.ToInt64(((ObjectValue)source).GetValue()));
            break;
        case DataKind.IntPtr:
            this.SetValue((long)((IntPtrItem)source).GetValue());
            break;
        case DataKind.UIntPtr:
            this.SetValue((long)(ulong)((NativeUIntItem)source).GetValue());
            break;
        case DataKind.Int16:
            this.SetValue((long)((FloatValue)source).GetValue());
            break;
        case DataKind.SByte:
            this.SetValue((long)((DoubleValue)source).GetValue());
            break;
        default:
            throw new System.ArgumentOutOfRangeException();
        }

        return this;
    }
}
