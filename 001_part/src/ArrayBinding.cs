/*
 * Exposes one element of an array as a value node: reads and writes go straight to that element,
 * so the node always reflects the array's current contents. Clone and CopyFrom copy the array and
 * index references, not their contents, so copies share both with the source.
 */
using System;
using System.Runtime.CompilerServices;

internal sealed class ArrayBinding : ValueBase
{
    // Methods

    public Array GetArray()
    {
        ArrayBinding binding = this;
        return binding.array;
    }

    public void SetArray(Array array)
    {
        this.array = array;
    }

    public int[] GetIndices()
    {
        ArrayBinding binding = this;
        return binding.indices;
    }

    public void SetIndices(int[] indices)
    {
        this.indices = indices;
    }

    [SpecialName]
    public override object GetValue()
    {
        // Array.GetValue needs one index per dimension: for a 2-by-3 array, indices {1, 2} reach
        // the last element of the second row. An index array whose length differs from the rank
        // throws.
        return this.GetArray().GetValue(this.GetIndices());
    }

    [SpecialName]
    public override void SetValue(object value)
    {
        this.GetArray().SetValue(value, this.GetIndices());
    }

    public override IValueNode Clone()
    {
        ArrayBinding binding = new ArrayBinding();
        binding.SetArray(this.GetArray());
        binding.SetIndices(this.GetIndices());
        binding.ata(this.ata());
        binding.SetBaseState(this.GetBaseState());
        return binding;
    }

    [SpecialName]
    public override StateKind GetKind()
    {
        return StateKind.ArrayBinding;
    }

    public override IValueNode CopyFrom(IValueNode node)
    {
        this.SetBaseState(node.GetBaseState());
        if (node.GetKind() == StateKind.ArrayBinding)
        {
            ArrayBinding source = (ArrayBinding)node;
            this.SetArray(source.GetArray());
            this.SetIndices(source.GetIndices());
            this.ata(source.ata());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    public override bool IsEqualTo(ValueBase value)
    {
        // The cast throws if value is not an ArrayBinding, and == compares the arrays by
        // reference.
        ArrayBinding other = (ArrayBinding)value;
        return ((this.GetArray() == other.GetArray()) && ArrayUtil.AreEqual(this.GetIndices(), other.GetIndices()));
    }
    // Fields

    private Array array;
    private int[] indices;
}
