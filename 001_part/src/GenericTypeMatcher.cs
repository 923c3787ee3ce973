/*
 * Holds fixed Type values for HandleID hash sets and enumerables, and tests whether a type is any
 * form of the generic HashSet definition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GlacConst = Glacier.Constants;

internal static class GenericTypeMatcher
{
    public static readonly Type FirstTrackedType = typeof(HashSet<GlacConst.HandleID>);
							public static readonly Type GenericDefinitionType = typeof(HashSet<>);
    public static readonly Type ThirdTrackedType = typeof(IEnumerable<GlacConst.HandleID>);
							public static readonly Type FourthTrackedType = typeof(IEnumerable);

    public static bool IsMatchingGenericType(Type type)
    {
        // IsGenericType is checked first because GetGenericTypeDefinition throws on non-generic
        // types; HashSet<int> and open HashSet<> match, List<int> does not.
        return type.IsGenericType && type.GetGenericTypeDefinition() == GenericDefinitionType;
    }
}
