/*
 * Compares two types by peeling matching by-ref, pointer and array wrappers recursively, then
 * comparing what remains by reference after reducing constructed generics to their definitions.
 */
using System;

internal static class TypeEquivalence
{
	public static bool AreEquivalent(Type first, Type second)
	{
		// The same reference, including two nulls, counts as equivalent.
		if ((object)first == (object)second)
		{
			return true;
		}
		if ((object)first == null || (object)second == null)
		{
			return false;
		}
		if (first.IsByRef)
		{
			if (!second.IsByRef)
			{
				return false;
			}
			return AreEquivalent(first.GetElementType(), second.GetElementType());
		}
		if (second.IsByRef)
		{
			return false;
		}
		if (first.IsPointer)
		{
			if (!second.IsPointer)
			{
				return false;
			}
			return AreEquivalent(first.GetElementType(), second.GetElementType());
		}
		if (second.IsPointer)
		{
			return false;
		}
		if (first.IsArray)
		{
			if (!second.IsArray)
			{
				return false;
			}
			// Rank must match, so int[] and int[,] differ even though their element types are
			// equal.
			if (first.GetArrayRank() != second.GetArrayRank())
			{
				return false;
			}
			return AreEquivalent(first.GetElementType(), second.GetElementType());
		}
		if (second.IsArray)
		{
			return false;
		}
		// Type arguments are dropped here, so List<int> and List<string> both become List<> and
		// compare equal.
		if (first.IsGenericType && !first.IsGenericTypeDefinition)
		{
			first = first.GetGenericTypeDefinition();
		}
		if (second.IsGenericType && !second.IsGenericTypeDefinition)
		{
			second = second.GetGenericTypeDefinition();
		}
		if ((object)first == (object)second)
		{
			return true;
		}
		return false;
	}
}
