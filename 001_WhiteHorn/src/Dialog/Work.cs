/*
 * Defines a callback that takes an array of object arguments and returns a bool.
 */
using System;

namespace WhiteHorn.Dialog
{
    public delegate bool Work(Object[] data);
}
