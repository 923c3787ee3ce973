/*
 * Turns a value and an optional declared type into a ValueNode of the matching kind. CreateNode
 * resolves the type through TypeResolver, then tests it against a fixed sequence of types, and the
 * first match wins. Enum and struct nodes take the value through their constructors and return at
 * once; every other node receives it through Assign, and only when the value is not null.
 */
using System;
using System.Runtime.Serialization;

internal static class ValueNodeFactory
{
	/// <summary>
	/// True for T itself or for a class derived from it; interfaces that a type implements do not
	/// count. Every array type matches Array, and every enum matches Enum, through derivation.
	/// </summary>
	private static bool IsTypeOf<T>(Type type)
	{
		Type typeFromHandle = typeof(T);
		return type == typeFromHandle || type.IsSubclassOf(typeFromHandle);
	}

	public static ValueNode CreateNode(object value, Type type)
	{
		// A value that is already a ValueNode is returned as is, and the type argument is ignored.
		ValueNode existing = value as ValueNode;
		if (existing != null)
		{
			return existing;
		}
		// Without a type, the value's runtime type is used; with neither a type nor a value, an
		// empty ObjectValue results.
		if (type == null)
		{
			if (value != null)
			{
				type = value.GetType();
			}
			else
			{
				return new ObjectValue();
			}
		}
		Type type2 = TypeResolver.Resolve(type);
		ValueNode valueNode;
		if (type2 == KnownTypes.ObjectType)
		{
			valueNode = new ObjectValue();
			// When the declared type is object but the value is more specific, the node records
			// the value's runtime type.
			if (value != null && value.GetType() != KnownTypes.ObjectType)
			{
				valueNode.SetType(value.GetType());
			}
		}
		else if (IsTypeOf<Array>(type2))
		{
			valueNode = new ArrayValue();
		}
		else if (IsTypeOf<string>(type2))
		{
			valueNode = new StringItem();
		}
		else if (IsTypeOf<IntPtr>(type2))
		{
			valueNode = new IntPtrItem();
		}
		else if (IsTypeOf<UIntPtr>(type2))
		{
			valueNode = new NativeUIntItem();
		}
		else if (IsTypeOf<ulong>(type2))
		{
			valueNode = new ULongValue();
		}
		else if (IsTypeOf<uint>(type2))
		{
			valueNode = new UIntValue();
		}
		else if (IsTypeOf<ushort>(type2))
		{
			valueNode = new UShortValue();
		}
		else if (IsTypeOf<long>(type2))
		{
			valueNode = new LongItem();
		}
		else if (IsTypeOf<int>(type2))
		{
			valueNode = new IntValue();
		}
		else if (IsTypeOf<short>(type2))
		{
			valueNode = new ShortItem();
		}
		else if (IsTypeOf<byte>(type2))
		{
			valueNode = new ByteValue();
		}
		else if (IsTypeOf<sbyte>(type2))
		{
			valueNode = new SByteValue();
		}
		else if (IsTypeOf<double>(type2))
		{
			valueNode = new DoubleValue();
		}
		else if (IsTypeOf<float>(type2))
		{
			valueNode = new FloatValue();
		}
		else if (IsTypeOf<bool>(type2))
		{
			valueNode = new BoolValue();
		}
		else if (IsTypeOf<char>(type2))
		{
			valueNode = new CharValue();
		}
		else if (KnownTypes.IsSpecialType(type2))
		{
			ObjectValue objectValue = new ObjectValue();
			objectValue.SetType(type2);
			valueNode = objectValue;
		}
		else
		{
			if (IsTypeOf<Enum>(type2))
			{
				Enum value2;
				if (value == null)
				{
					// A null value gives the enum's default, the member whose numeric value is 0.
					value2 = (Enum)Activator.CreateInstance(type2);
				}
				else if (type2 == KnownTypes.BitEnumType && value is Enum)
				{
					value2 = (Enum)value;
				}
				else
				{
					// Enum.ToObject turns a numeric value into the enum, so 3 becomes the member
					// whose value is 3.
					value2 = (Enum)Enum.ToObject(type2, value);
				}
				valueNode = new EnumValue(value2);
				return valueNode;
			}
			if (IsTypeOf<ValueType>(type2))
			{
				if (value == null)
				{
					object uninitializedObject;
					if (type2 == KnownTypes.DateTimeType)
					{
						// A null DateTime is created through FormatterServices rather than through
						// Activator.
						uninitializedObject = FormatterServices.GetSafeUninitializedObject(KnownTypes.DateTimeType);
					}
					else
					{
						uninitializedObject = Activator.CreateInstance(type2);
					}
					valueNode = new StructItem(uninitializedObject);
					return valueNode;
				}
				// If the conversion fails, the exception is swallowed and the value is stored with
				// its original type.
				if (value.GetType() != type2)
				{
					try
					{
						value = Convert.ChangeType(value, type2);
					}
					catch
					{
					}
				}
				valueNode = new StructItem(value);
				return valueNode;
			}
			valueNode = new ObjectValue();
		}
		if (value != null)
		{
			valueNode.Assign(value);
		}
		return valueNode;
	}
}
