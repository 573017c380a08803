/*
 * Defines an attribute taking one string argument, which its constructor ignores.
 */
using System;

internal class TagAttribute : Attribute
{
    public TagAttribute(string v)
    {
    }
}
