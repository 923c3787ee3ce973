using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

// Base types of the obfuscator's virtual-machine runtime (Eazfuscator.NET), written from its fragments in the first
// commit (ArrayBinding, LongItem, ValueNodeFactory, CacheUtilities, MemberRegistry, ...).

internal enum DataKind
{
    Byte, Float, Double, Decimal, UInt16, UInt32, UInt64, Int64, Int32, Boolean, Enum, IntPtr, UIntPtr, Int16, SByte,
    Char, String, Array, Struct
}

internal enum ValueKind
{
}

/// <summary>
/// A value cell with a tag. Assign(ValueNode) copies the tag along with the value.
/// </summary>
internal abstract class ValueNode
{
    private object tag;
    private Type type;

    public object GetTag()
    {
        return this.tag;
    }

    public void SetTag(object value)
    {
        this.tag = value;
    }

    public void SetType(Type value)
    {
        this.type = value;
    }

    public abstract object GetObjectValue();

    public abstract void Assign(object source);

    public abstract ValueNode Clone();

    public abstract DataKind Kind();

    public abstract ValueNode Assign(ValueNode source);
}

// One value of a CLR type; each class is named for the type it holds. DataKind's member names are scrambled (IntValue's kind is DataKind.Decimal, ...).
internal abstract class PrimitiveNode<T> : ValueNode
{
    private readonly DataKind kind;
    private T value;

    protected PrimitiveNode(DataKind kind)
    {
        this.kind = kind;
    }

    public T GetValue()
    {
        return this.value;
    }

    public void SetValue(T newValue)
    {
        this.value = newValue;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void Assign(object source)
    {
        // A value already of type T is taken as is, and anything else goes through
        // Convert.ChangeType. For example, 300 into a ByteValue throws OverflowException. A null
        // source stays null for reference types and throws for value types.
        this.value = source is T ? (T)source : (T)Convert.ChangeType(source, typeof(T));
    }

    public override ValueNode Clone()
    {
        // Shallow copy, so the tag and any reference value, such as an array, are shared with the
        // original.
        return (ValueNode)this.MemberwiseClone();
    }

    public override DataKind Kind()
    {
        return this.kind;
    }

    /// <summary>
    /// Converts the other node's value to T, so an IntValue can take a ByteValue's 7 as 7. Returns
    /// this so the call can be chained.
    /// </summary>
    public override ValueNode Assign(ValueNode source)
    {
        this.SetTag(source.GetTag());
        this.Assign(source.GetObjectValue());
        return this;
    }
}

/// <summary>
/// Each class passes a fixed DataKind to the base. Kind() reports that member and is never derived
/// from T.
/// </summary>
internal sealed class BoolValue : PrimitiveNode<bool> { public BoolValue() : base(DataKind.Byte) { } }
internal sealed class ByteValue : PrimitiveNode<byte> { public ByteValue() : base(DataKind.Float) { } }
internal sealed class ShortItem : PrimitiveNode<short> { public ShortItem() : base(DataKind.Double) { } }
internal sealed class IntValue : PrimitiveNode<int> { public IntValue() : base(DataKind.Decimal) { } }
internal sealed class SByteValue : PrimitiveNode<sbyte> { public SByteValue() : base(DataKind.UInt16) { } }
internal sealed class UShortValue : PrimitiveNode<ushort> { public UShortValue() : base(DataKind.UInt32) { } }
internal sealed class UIntValue : PrimitiveNode<uint> { public UIntValue() : base(DataKind.UInt64) { } }
internal sealed class ULongValue : PrimitiveNode<ulong> { public ULongValue() : base(DataKind.Int32) { } }
internal sealed class ObjectValue : PrimitiveNode<object> { public ObjectValue() : base(DataKind.Enum) { } }
internal sealed class IntPtrItem : PrimitiveNode<IntPtr> { public IntPtrItem() : base(DataKind.IntPtr) { } }
internal sealed class FloatValue : PrimitiveNode<float> { public FloatValue() : base(DataKind.Int16) { } }
internal sealed class DoubleValue : PrimitiveNode<double> { public DoubleValue() : base(DataKind.SByte) { } }
internal sealed class CharValue : PrimitiveNode<char> { public CharValue() : base(DataKind.Char) { } }
internal sealed class StringItem : PrimitiveNode<string> { public StringItem() : base(DataKind.String) { } }
internal sealed class ArrayValue : PrimitiveNode<Array> { public ArrayValue() : base(DataKind.Array) { } }

internal sealed class EnumValue : PrimitiveNode<Enum>
{
    /// <summary>
    /// Enum and struct cells get their value at construction, while the others start at default(T).
    /// </summary>
    public EnumValue(Enum value) : base(DataKind.Boolean)
    {
        this.SetValue(value);
    }
}

internal sealed class StructItem : PrimitiveNode<object>
{
    public StructItem(object value) : base(DataKind.Struct)
    {
        this.SetValue(value);
    }
}

internal static class TypeResolver
{
    public static Type Resolve(Type type)
    {
        // A by-ref type such as Int32& resolves to Int32, and every other type passes through
        // unchanged.
        return type.IsByRef ? type.GetElementType() : type;
    }
}

internal static class KnownTypes
{
    public static readonly Type ObjectType = typeof(object);
    public static readonly Type DateTimeType = typeof(DateTime);
    public static readonly Type BitEnumType = typeof(Enum);

    public static bool IsSpecialType(Type type)
    {
        // Only pointer types count as special.
        return type.IsPointer;
    }
}

internal sealed partial class CacheUtilities
{
    private readonly Stack<ValueNode> stack = new Stack<ValueNode>();

    private void Push(ValueNode node)
    {
        this.stack.Push(node);
    }

    private partial struct MethodKey
    {
        public MethodBase GetMethod()
        {
            return this.method;
        }

        public bool faa()
        {
            return this.flag;
        }
    }
}

internal enum MemberKind
{
    Kind0, Kind1, Kind2, Kind3, Kind4, Kind5, Kind6, Kind7, Kind8, Kind9,
    Kind10, Kind11, Kind12, Kind13, Kind14, Kind15, Kind16, Kind17, Kind18, Kind19
}

internal sealed class CommandHandler
{
    public readonly int Code;
    public readonly MemberKind OperandKind;

    public CommandHandler(int code, MemberKind operandKind)
    {
        this.Code = code;
        this.OperandKind = operandKind;
    }
}

// 001's spelling of the value root.
internal enum StateKind
{
    ArrayBinding, WebBrowserPlacementChanged
}

internal abstract class IValueNode
{
    private object baseState;

    public object GetBaseState()
    {
        return this.baseState;
    }

    public void SetBaseState(object value)
    {
        this.baseState = value;
    }

    public abstract IValueNode Clone();

    public abstract StateKind GetKind();

    public abstract IValueNode CopyFrom(IValueNode node);
}

internal abstract class ValueBase : IValueNode
{
    private object elementType;

    public object ata()
    {
        return this.elementType;
    }

    public void ata(object value)
    {
        this.elementType = value;
    }

    public abstract object GetValue();

    public abstract void SetValue(object value);

    public abstract bool IsEqualTo(ValueBase value);
}

internal abstract class ValueBase2 : IValueNode
{
}

internal static class ArrayUtil
{
    public static bool AreEqual(int[] first, int[] second)
    {
        // Compares element by element in order. A null argument throws ArgumentNullException.
        return first.SequenceEqual(second);
    }
}

// Operand records of the virtual machine.
internal enum ItemKind
{
    ChannelName, Counter, Target
}

internal abstract class CounterBase
{
    public abstract ItemKind Kind { get; }
}

internal sealed class TargetInfo
{
}

internal sealed class ChannelInfo
{
}

internal sealed class ChannelSlot
{
}

internal sealed class DeviceProfile
{
}

internal sealed class DeviceOptions
{
}

namespace Glacier
{
    internal static class Constants
    {
        internal struct HandleID
        {
        }
    }
}
