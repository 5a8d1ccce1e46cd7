using System;

/// <summary>
/// Only a constructor taking a Type exists, so every use must pass one.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    // This class is used as a marker only,
    // the its constructor's parameters aren't used.
    public MonoPInvokeCallbackAttribute(Type type)
    {
        
    }
}
