/*
 * Declares an internal contract for UI components that expose a read-only CyneDex icon and a name
 * that can be set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WhiteHorn.Dialog;
using jalvoTec;
using CyneDex.Konnex;
using CyneDex;

namespace WhiteHorn.Dialog
{
    internal interface IUIComponentData
    {
        CyneDex.Component.ICON UIComponentIcon { get; }
        String UIComponentName { get; set; }
    }  
}
