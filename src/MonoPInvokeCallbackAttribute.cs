/*
 * Defines an attribute that takes a Type argument, but its constructor ignores the argument and
 * stores nothing.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute (Type type)
    {
    }
}
