using System;
using CyneDex;
using System.Windows.Forms;
using System.Reflection;

namespace WhiteHorn
{
	public static class ItemForm
	{
		/// <summary>
		/// Returns null for an empty or null name; any non-empty name yields the same
		/// PropertiesForm type, created with parms, or null if construction fails.
		/// </summary>
		public static Control GetControl(string jalrovexComponents, object[] parms)
		{
            if ("".Equals(jalrovexComponents) || jalrovexComponents == null)
              return null;
            
            // Lookup is case-insensitive and returns null rather than throwing when the type is
            // absent.
            Type component = Assembly.GetAssembly(typeof(Component)).GetType("CyneDex.PropertiesForm", false, true);
            if (component != null)
            {
                try
                {
                    object comp = Activator.CreateInstance(component, parms);
                    return (Control)comp;
                }
                catch (Exception e)
                {
                    Console.WriteLine("ItemForm: " + e.Message);
                }
            }
            return null;
		}
	}
}
